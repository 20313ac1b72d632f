using System.Windows.Forms;
using System.Xml;

namespace _0402TestProje
{
    public class XmlWrite
    {
        //Xml e yazma işlenimi yapılıyor

        public void Metod(string Combo2)
        {        
            try
            {
                XmlDocument docmnt_wrte = new XmlDocument();
                docmnt_wrte.XmlResolver = null;
                docmnt_wrte.Load("config.xml");
                XmlNodeList charNodes = docmnt_wrte.GetElementsByTagName("item");
                foreach (XmlNode node in charNodes)
                {
                    // The same path is written into every item element, and an item without a path
                    // child throws and aborts the save.
                    node["path"].InnerText = Combo2;
                }
                docmnt_wrte.Save("config.xml");
            }
            catch
            {
                MessageBox.Show("Path not Change");
            }
        }
    }
}
