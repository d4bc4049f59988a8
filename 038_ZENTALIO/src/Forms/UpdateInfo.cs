/*
 * Checks a web site for a newer release of the program. CheckForUpdates downloads updates.xml from
 * the update address and copies the version, file name and declared size from its UpdateInfo
 * element into fields. LatestVersion, UpdateUrl and NeedForUpdate stay empty or false until it has
 * run. NeedForUpdate then compares that version with the version of the running assembly.
 */
using System;
using System.Text;
using System.IO;
using Common;
using System.Net.NetworkInformation;
using System.Net;
using ZENTALIO.Core.Utils;
using System.Reflection;


namespace ZENTALIO.Forms
{
    public class UpdateInfo
    {
       private const string UPDATE_URL = "http://updates.example/download";
       private const string VERSION_FILE = "updates.xml";
       
       private string latestVersion = string.Empty;
       private string fileName = string.Empty;
       private string declaredSize = string.Empty;

       private string currentVersion;

       /// <summary>
       /// The update site: the address the settings give, else the program's own.
       /// </summary>
       private static string Address
       {
           get
           {
               string address = Engine.Application == null ? null : Engine.Application.Settings.UpdateAddress;
               // Trailing slashes are trimmed so that joining with "/" gives one separator, e.g.
               // an address ending in "upd/" gives "upd/updates.xml".
               return string.IsNullOrEmpty(address) ? UPDATE_URL : address.TrimEnd('/');
           }
       }

       public bool CheckForUpdates()
       {
           if (NetworkInterface.GetIsNetworkAvailable())
           {
               WebClient client = new WebClient();
               // Any download or parse failure is swallowed and reported as false. True means the
               // file was fetched and read, not that an update exists.
               try
               {
                   string data;
                   using (WaitCursor wait = new WaitCursor())
                   {
                       data = client.DownloadString(Address + "/" + VERSION_FILE);
                       loadFromXml(data);
                   }

                   return true;
               }
               catch
               {
               }
           }

           return false;
       }

       private void loadFromXml(string xml)
       {
           if (string.IsNullOrEmpty(xml))
               return;

           // The string is turned into UTF-8 bytes because the reader helper is built from a
           // stream.
           UTF8Encoding utf8 = new UTF8Encoding();
           byte[] data = utf8.GetBytes(xml);
           MemoryStream stream = null;
           XmlReaderHelper helper = null;

           try
           {              
               stream = new MemoryStream(data);
               helper = new XmlReaderHelper(stream);

               // All elements are scanned, so if several UpdateInfo elements appear, the last
               // one's attributes win.
               while (helper.Read())
               {
                   if (helper.IsStartElement("UpdateInfo"))
                   {
                       latestVersion = helper.GetAttribute("LatestVersion");
                       fileName = helper.GetAttribute("FileName");
                       declaredSize = helper.GetAttribute("DeclaredSize");
                   }
               }
           }
           finally
           {
               if(helper != null)
                   helper.Close();
               if (stream != null)
                   stream.Close();
           }
       }

       public string LatestVersion
       {
           get
           {
               return latestVersion;
           }
        }

       public string FileName
       {
           get
           {
               return fileName;
           }
       }

       public string DeclaredSize
       {
           get
           {
               return declaredSize;
           }
       }

       public string CurrentVersion
       {
           get
           {
               // Read once from the executing assembly and then cached.
               if (string.IsNullOrEmpty(currentVersion))
               {
                   AssemblyInfoHelper helper = new AssemblyInfoHelper(Assembly.GetExecutingAssembly());
                   currentVersion = helper.Version;
               }

               return currentVersion;
           }
       }

       public string UpdateUrl
       {
           get
           {
               // Stays empty until a file name has been read from the update file.
               if (!string.IsNullOrEmpty(fileName))
                   return Address + "/" + fileName;

               return string.Empty;
           }
       }

       public bool NeedForUpdate()
       {
           if (!string.IsNullOrEmpty(LatestVersion))
           {
               // Version compares numeric parts, so current 1.2.9 against latest 1.2.10 compares 9
               // < 10 and returns true. A string that Version cannot parse throws here.
               Version current = new Version(CurrentVersion);
               Version latest = new Version(LatestVersion);
               return current < latest;
           }

           return false;
       }
    }
}
