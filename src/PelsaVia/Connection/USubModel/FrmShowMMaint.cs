/*
 * Form that reuses the communication-detail display unchanged, only giving itself its own name and
 * caption.
 */
namespace PelsaVia.Connection.USubModel
{
    /// <summary>
    /// 显示交往（事件维护）所涉的联系人、资源、项目与金额：与软文细节同样读取、显示
    /// </summary>
    public class FrmShowMMaint : FrmShowDetailCommunication
    {
        public FrmShowMMaint()
        {
            this.Name = "FrmShowMMaint";
            this.Text = "维护细节";
        }
    }
}
