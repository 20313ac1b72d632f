/*
 * Sets every item element's path text in config.xml to one value, then saves the file.
 */
using System.Windows.Forms;
using System.Xml;

namespace _0402TestProje
{
    public class XmlWrite
    {
        //Xml e yazma işlenimi yapılıyor

        public void Metod(string path)
        {        
            try
            {
                XmlDocument doc_write = new XmlDocument();
                doc_write.XmlResolver = null;
                doc_write.Load("config.xml");
                XmlNodeList itemNodes = doc_write.GetElementsByTagName("item");
                foreach (XmlNode node in itemNodes)
                {
                    node["path"].InnerText = path;
                }
                // Saving only after the loop means an exception in it, such as an item without
                // path, leaves the file unchanged.
                doc_write.Save("config.xml");
            }
            catch
            {
                MessageBox.Show("Path not Change");
            }
        }
    }
}
