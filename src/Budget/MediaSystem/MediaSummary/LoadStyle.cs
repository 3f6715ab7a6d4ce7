/*
 * Declares a two-value enum that chooses between a communication style and a collection style.
 */
using System.Windows.Forms;
using PelsaVia.Tools.Class;
using LiProcessWindow;
using UI.Comm;
using System.Data.SqlClient;
namespace Budget.MediaSystem.MediaSummary
{
    public enum LoadStyle { IsCommunicationStyle, IsCollectionStyle };
}
