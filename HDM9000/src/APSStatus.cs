namespace HDM9000
{
    // オプションの申込状況 (get_status.php)
    public class APSStatus
    {
        public string OptEuro { get; set; } = "";
        public string OptTruck { get; set; } = "";
        public string OptAiming { get; set; } = "";
    }
}
