namespace MELNEMEX.EDNMS.UI
{
    /// <summary>
    /// 功能权限编号(用户拥有的功能编号存于T_SYS_USER_FUNCTION, 由GlobalControl.HasAuthorized检查)
    /// </summary>
    public class AuthorizationConst
    {
        /// <summary>
        /// 图纸管理: 新建图纸
        /// </summary>
        public const string IMAGE_MANAGE_NEW_IMAGE = "ImageManage/NewImage";

        /// <summary>
        /// 图纸管理: 保存图纸
        /// </summary>
        public const string IMAGE_MANAGE_SAVE_IMAGE = "ImageManage/SaveImage";

        /// <summary>
        /// 图纸管理: 新建变电站
        /// </summary>
        public const string IMAGE_MANAGE_NEW_SUBSTATION = "ImageManage/NewSubstation";

        /// <summary>
        /// 图纸管理: 删除图纸
        /// </summary>
        public const string IMAGE_MANAGE_DEL_IMAGE = "ImageManage/DelImage";

        /// <summary>
        /// 图纸管理: 修改图纸名称
        /// </summary>
        public const string IMAGE_MANAGE_EDIT_IMAGE_NAME = "ImageManage/EditImageName";

        /// <summary>
        /// 图纸管理: 移动图纸到其他变电站
        /// </summary>
        public const string IMAGE_MANAGE_MOVE_IMAGE = "ImageManage/MoveImage";
    }
}
