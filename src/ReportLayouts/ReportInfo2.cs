/*
 * Groups nine public string fields into one class with no constructor, methods or logic.
 */
namespace ReportLayouts
{
    class ReportInfo2
    {
        public string gongsi;
        public string SerialNumber;
        public string liushui;
        public string pici;
        public string pinming;
        public string Unit;
        public string Date;
        public string taitou;
        public string maozhong;
    }
}
