namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// TableId is never set here and stays null unless a caller assigns it.
    /// </summary>
    public class DeviceTableInfo
    {
        private string tableId;
        /// <summary>
        /// 表ID
        /// </summary>
        public string TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }
        private string tableName;
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        private string deviceName;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }
        /// <summary>
        /// 设备符号点表 (the table of the devices' symbol points, column VisioID)
        /// </summary>
        public static readonly DeviceTableInfo StDeviceSymbolPoint = new DeviceTableInfo { TableName = "p_DeviceSymbolPoint", DeviceName = "DeviceSymbolPoint" };
    }
}
