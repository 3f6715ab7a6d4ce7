/*
 * Declares the private nested types of the collection window class: enums for its current state,
 * menu visibility, drag source, request stage and outgoing notice kind, plus a small struct for a
 * selected node. Enum members carry no explicit values, so each gets an integer from zero in
 * declaration order.
 */
namespace PelsaVia.MediaSystem.Connection.USubModel
{
    #region using

    using System.Windows.Forms;

    using LiProcessWindow;


    using PelsaVia.Class;
    using PelsaVia.DBWeb;
    using PelsaVia.Properties;
   
    using LiExportToExcel;
    #endregion

    /// <summary>
    /// 自己介质收藏夹窗口
    /// </summary>
    public partial class FrmMyCollection : LiProcessBase
    {
        #region 枚举

        /// <summary>
        /// 状态
        /// </summary>
        enum Flag
        {
            /// <summary>
            /// 窗体加载中
            /// </summary>
            IsLoad,
            /// <summary>
            /// 资源查询状态
            /// </summary>
            IsResourceCollectionQuery,
            /// <summary>
            /// 组织查询状态
            /// </summary>
            IsOrganizationCollectionQuery,
            /// <summary>
            /// 删除资源
            /// </summary>
            IsResourceDel,
            /// <summary>
            /// 删除组织
            /// </summary>
            IsOrganizationDel,
            /// <summary>
            /// 没有状态
            /// </summary>
            IsNo
        }

        /// <summary>
        /// 菜单显示标志
        /// </summary>
        enum ShowFlag
        {
            /// <summary>
            /// Show and hide values come in pairs for two menus, and IsNo is a separate value
            /// meaning neither.
            /// </summary>
            IsShowMyResourceMenu,
            IsHideMyResourceMenu,
            IsShowMyOrganizationMenu,
            IsHideMyOrganizationMenu,
            IsNo
        }


        /// <summary>
        /// 拖拽标志
        /// </summary>
        enum DragFlag
        {
            /// <summary>
            /// IsNo stands for no drag source, apart from the tree view and data table values.
            /// </summary>
            IsTreeView,
            IsDataTable,
            IsNo
        }

        /// <summary>
        /// 申请标志
        /// </summary>
        enum AppFlag
        {
            /// <summary>
            /// These ten values are numbered 0 through 9 as listed, so inserting or reordering
            /// members shifts the integer of each later one.
            /// </summary>
            IsAppFirst,
            IsAppSecond,
            IsAppThird,
            IsAppAudit,
            IsAppOver,
            IsAppTimeOut,
            IsAppBadAudit,
            IsAppOtherReason,
            IsAppRefuseByOwner,
            IsAppRefuseByMediaManger
        }


        /// <summary>
        /// 对外发出的通知类型
        /// </summary>
        enum CommStyle
        {
            // 发出项目介质变动通知
            IsCommProjectStyle,

            // 发出使用人变动通知
            IsCommStaffStyle
        }

        #endregion 枚举

        #region 结构

        /// <summary>
        /// As a struct, this is copied on assignment; the default value has isTop false and both
        /// strings null.
        /// </summary>
        struct MyNodeSelect
        {
            public bool isTop;
            public string NodeInfo;
            public string userName;

            /// <summary>
            /// Sets all three fields, as a struct constructor must.
            /// </summary>
            public MyNodeSelect(bool bTemp, string info,string value)
            {
                this.isTop = bTemp;
                this.NodeInfo = info;
                this.userName = value;
            }
        }
        #endregion
    }
}
