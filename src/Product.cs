namespace BRAROVO
{
    /// <summary>
    /// The product details that LoadProductInfo reads; every field stays null until it is loaded.
    /// </summary>
    public class Product
    {
        public string pd_title { get; set; } = null;
        public string pd_version { get; set; } = null;
        public string pd_buyurl { get; set; } = null;
        public string pd_sales { get; set; } = null;
        public string pd_support { get; set; } = null;
        public string pd_helpurl { get; set; } = null;
        public string pd_support_url { get; set; } = null;
        public string pd_about_url { get; set; } = null;
        public string pd_contact_url { get; set; } = null;
        public string pd_demo_url { get; set; } = null;
    }
}
