/*
 * Holds one gas reading and its time, both as plain string properties.
 */
namespace laserPTZ.AI
{
    public class GasCollect
    {
        private string gasData;
        private string time;
        public string GasData { get => gasData; set => gasData = value; }
        public string Time { get => time; set => time = value; }
    }
}
