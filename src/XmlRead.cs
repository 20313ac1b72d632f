/*
 * Reads the path text of each item element in config.xml, looked up from the working directory,
 * into three public fields; any failure shows a message instead.
 */
using System.Xml;
using System.Windows.Forms;

namespace _0402TestProje
{
    public class XmlRead
    {
        //Eğer Dizinlerde değişiklik yapılacaksa Xml den okuyborum error handling yaptım 
        public string pathxml;
        public string DRootxml;
        public string DRoot1xml;
        public void Metod()
        {
            try 
            {
                XmlDocument doc_read = new XmlDocument();
                doc_read.XmlResolver = null;
                doc_read.Load("config.xml");
                XmlNodeList itemNodes = doc_read.GetElementsByTagName("item");
                foreach (XmlNode node in itemNodes)
                {
                    // Each item overwrites the fields, so the last item's path wins; with no items
                    // they keep earlier values.
                    pathxml = node["path"].InnerText;
                    // Doubled backslashes collapse: C:\\xampp gives C:/xampp here and C:\xampp
                    // below.
                    DRootxml = pathxml.Replace(@"\\", "/");
                    DRoot1xml = pathxml.Replace(@"\\", @"\");
                }
            }
            catch
            {
                MessageBox.Show("Xml is not work");
            }
        }
    }
}
