namespace VisioLibrary
{
    /// <summary>
    /// 形状数据类型在设备表中的字段类型(p_DevicePropertyDes.ValueType存其数值，建表时用其名称)
    /// </summary>
    public enum PropTypeDB
    {
        DBString,
        DBNumber,
        Bool,
        Date,
        Currency
    }
}
