namespace laserPTZ.AI
{
    /// <summary>
    /// 识别分类，class_id 为其数值
    /// </summary>
    public enum EnumClassType
    {
    }
}
