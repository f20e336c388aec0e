namespace HDM9000
{
    // 接続された HDM9000 の情報 (ドライブの pass.ini から)
    public class HDM9000_INFO
    {
        public string Serial { get; set; } = "";
        public string Pass { get; set; } = "";
        public string HdmSerial { get; set; } = "";
    }
}
