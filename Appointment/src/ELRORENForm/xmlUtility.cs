/*
 * Reads, creates and updates name/value settings in an XML tree shared through GlobalVar.xmldoc
 * and saved to config_appt.xml, a relative path resolved against the current directory. The layout
 * is root, then parameters, then para elements that carry name and value attributes. ReadXml and
 * UpdateXml take the first element named paraTitle and, within it, the first para child whose name
 * matches. A missing entry shows a message in English or Chinese, chosen by GlobalVar.lanGuage,
 * and ends the process. CreateXml writes a default file to disk but does not touch
 * GlobalVar.xmldoc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ELRORENForm
{
    class xmlUtility
    {
        public static string xmlfileFullName = "config_appt.xml";
   
        public static string ReadXml(string paraTitle, string attributeName)
        {
            XElement config = UTILITY.GlobalVar.xmldoc;

            var para = from el in config.Descendants(paraTitle) select el;
            var target = para.FirstOrDefault();
            // Casting a missing name attribute gives null, so a para element without a name never
            // matches.
            var parname = from el in target.Elements("para") where (string)el.Attribute("name") == attributeName select el;
            var pparaname = parname.FirstOrDefault();
            if (pparaname == null)
            {
                if( UTILITY.GlobalVar.lanGuage==0) MessageBox.Show("Read " + attributeName + " failed.", "XML file wrong");
                else MessageBox.Show("读取 "+attributeName+" 失败.", "XML文件错");
                // Environment.Exit ends the process with code 0, so the return below runs only
                // when a match was found.
                Environment.Exit(0);
            }
            // With the default file, ReadXml("parameters", "lan") returns "0"; a para element with
            // no value attribute gives null.
            return (string)pparaname.Attribute("value");
        }

        public static void CreateXml()
        {

            // Each CParam becomes one para element, in this order, under parameters.
            List<CParam> lp = new List<CParam>();
            lp.Add(new CParam("login_name", "admin"));
            lp.Add(new CParam("lan", "0"));
            lp.Add(new CParam("isTray", "0"));
            lp.Add(new CParam("wordTemplatePath", ""));
            lp.Add(new CParam("isDownloadVersion", ""));
            lp.Add(new CParam("excelTemplatePath", ""));
            lp.Add(new CParam("pptTemplatePath", ""));
            lp.Add(new CParam("scanColor", "0"));
            lp.Add(new CParam("isMultiUser", "0"));

            // The outer XElement constructor copies the root element built inside it, so the saved
            // file has root as its top element.
            XElement config = new XElement(
                new XElement("root",
                    new XElement("parameters",
                    from p in lp select
                        new XElement("para",
                            new XAttribute("name", p.ParaName),
                            new XAttribute("value", p.ParaValue))
                )));
            try
            {
                config.Save(xmlfileFullName);
            }
            catch
            {
                // A failed save is only reported. No file is written and nothing is retried.
                if (UTILITY.GlobalVar.lanGuage == 0) MessageBox.Show("Create " + xmlfileFullName + " failed.", "XML file wrong");
                else MessageBox.Show("创建文件 " + xmlfileFullName + " 失败.", "XML 错");
            }
        }

        public static void UpdateXml(string paraTitle, string attributeName, string attValue)
        {
            XElement config = UTILITY.GlobalVar.xmldoc;
            var tpara = from el in config.Descendants(paraTitle) select el;
            var ttarget = tpara.FirstOrDefault();
            var pname = from el in ttarget.Elements("para") where (string)el.Attribute("name") == attributeName select el;
            var parname = pname.FirstOrDefault();
            if (parname == null)
            {
                if (UTILITY.GlobalVar.lanGuage == 0) MessageBox.Show("Read " + attributeName + " failed.", "XML file wrong");
                else MessageBox.Show("读取 " + attributeName + " 失败.", "XML文件错");
                Environment.Exit(0);
            }
            // The in-memory tree is changed first, so later ReadXml calls see the new value even
            // if the save below fails.
            parname.SetAttributeValue("value", attValue);
            try
            {
                // The whole shared document is written back, which also saves any other changes
                // made to it in memory.
                UTILITY.GlobalVar.xmldoc.Save(xmlfileFullName);
            }
            catch (Exception)
            {
                if (UTILITY.GlobalVar.lanGuage == 0) MessageBox.Show("Upate " + attributeName + " failed.", "XML file wrong");
                else MessageBox.Show("改变 " + attributeName + " 失败.", "XML 错");
            }
        }


    }   //class xmlUtility
    /// <summary>
    /// Holds one name/value pair used by CreateXml to build the default settings.
    /// </summary>
    struct CParam
    {
        public string ParaName { get; set; }
        public string ParaValue { get; set; }

        
        public CParam(string n,string v)
        {
            ParaName = n;
            ParaValue = v;
        }
    }
}//namespace ELRORENForm
