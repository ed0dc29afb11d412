/*
 * Wraps log4net setup, DNS lookups and appSettings reads in instance methods. Creating an instance
 * configures log4net from the application's XML configuration, and GetLogFileName reads the
 * appenders that this configuration sets up. The three DNS methods each call Dns.GetHostEntry. On
 * any exception they log it through the shared static logger and return an empty string instead of
 * throwing. getConfigGen returns null both when no key matches and when the lookup fails.
 */
using log4net;
using log4net.Appender;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;


namespace ValnoRen
{
    public class Methods
    {
        public Methods()
        {
            // The parameterless overload reads the log4net section from the application config
            // file, and it runs again on every new instance.
            log4net.Config.XmlConfigurator.Configure();
        }
        

        /// <summary>
        /// Log4net log dosyasının tam yolunu doğrudan çeker
        /// </summary> 
        public string GetLogFileName()
        {
            // The appenders come from the repository of this class's logger, which is the
            // repository the constructor configured.
            var appenders = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType).Logger.Repository.GetAppenders();
            foreach (var appender in appenders)
            {
                var type = appender.GetType();
                // The exact type comparison skips other FileAppender subclasses, and the first
                // matching appender wins.
                if (type.Equals(typeof(FileAppender)) || type.Equals(typeof(RollingFileAppender)))
                {                    
                    return ((FileAppender)appender).File;
                }
            }
            // Null means no plain or rolling file appender is configured.
            return null;
        }

        /// <summary>
        /// IP adresleri listesini döndürür
        /// </summary>
        /// <param name="hostString">Hostname</param>
        /// <returns>IP adresleri listesi</returns>
        public string GetIpAddressList(string hostString)
        {
            string retStr = "";
            string newLineCharacter = "\n";
            try
            {
                // Hostname kullanarak IP adreslerini bul                
                IPHostEntry hostEntry = Dns.GetHostEntry(hostString);
                
                retStr += "Host name : " + hostEntry.HostName + newLineCharacter;
                retStr += "IP address List : " + newLineCharacter;
                for (int index = 0; index < hostEntry.AddressList.Length; index++)
                    retStr += hostEntry.AddressList[index] + newLineCharacter;
            }
            catch (SocketException ex)
            {
                // The exception comes from GetHostEntry before anything is appended, so the caller
                // gets an empty string.
                log.Error("", ex);
            }
            catch (ArgumentNullException ex)
            {
                log.Error("", ex);
            }
            catch (Exception ex)
            {                
                log.Error("", ex);
            }
            return retStr;
        }

        /// <summary>
        /// IP adresleri listesini Html olarak döndürür
        /// </summary>
        /// <param name="hostString">Hostname</param>
        /// <returns>IP adresleri listesi Html olarak.</returns>
        public string GetIpAddressListHtmlFormat(string hostString)
        {
            string retStr = "";
            // The layout matches GetIpAddressList, but lines are separated by HTML line breaks for
            // display in a page.
            string newLineCharacter = "<br />";
            try
            {
                // Hostname kullanarak IP adreslerini bul                
                IPHostEntry hostEntry = Dns.GetHostEntry(hostString);

                retStr += "Host name : " + hostEntry.HostName + newLineCharacter;
                retStr += "IP address List : " + newLineCharacter;
                for (int index = 0; index < hostEntry.AddressList.Length; index++)
                    retStr += hostEntry.AddressList[index] + newLineCharacter;
            }
            catch (SocketException ex)
            {
                log.Error("", ex);
            }
            catch (ArgumentNullException ex)
            {
                log.Error("", ex);
            }
            catch (Exception ex)
            {
                log.Error("", ex);
            }
            return retStr;
        }


        /// <summary>
        /// Hostname değerini döndürün
        /// </summary>
        /// <param name="hostString">Hostname</param>
        /// <returns>Hostname</returns>
        public string GetHostName(string hostString)
        {
            try
            {
                // Hostname kullanarak host bilgisini bul
                IPHostEntry hostEntry = Dns.GetHostEntry(hostString);
                // Returns the name DNS resolved, which can differ from the input, for example when
                // an IP address string is passed.
                return hostEntry.HostName;
            }
            catch (SocketException ex)
            {
                log.Error("", ex);
            }
            catch (ArgumentNullException ex)
            {
                log.Error("", ex);
            }
            catch (Exception ex)
            {
                log.Error("", ex);
            }
            // An empty string tells the caller that the lookup failed.
            return "";
        }

        /// <summary>
        /// Verilen key değeri Config dosyasında mevcut ise değerini
        /// döndürür. Eğer verilen key değeri Config dosyasında yok ise
        /// null döndürür.
        /// </summary> 
        /// <param name="key">Config dosyasında aranacak anahtar (büyük/küçük harf duyarsız)</param>
        public String getConfigGen(String key)
        {
            try
            {
                foreach (var s in System.Configuration.ConfigurationManager.AppSettings.AllKeys)
                {
                    // Both sides are lowered for a case-insensitive match, and the first key in
                    // AllKeys order wins. A null key throws here, is logged, and ends in null.
                    if (s.ToLowerInvariant() == key.ToLowerInvariant())
                    {
                        return System.Configuration.ConfigurationManager.AppSettings[s];
                    }
                }
            }
            catch (Exception e)
            {
                log.Error("", e);
            }
            return null;

        }


        /// <summary>
        /// One static logger named after this class serves every method in it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
