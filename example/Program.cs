/*
 * Prints the result of each Methods call for a host and a configuration key, both read from the
 * command line.
 */
using System;

namespace ValnoRen.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // A missing first or second argument falls back to localhost or ApplicationName, so
            // running with no arguments still prints every line.
            string host = args.Length > 0 ? args[0] : "localhost";
            string key = args.Length > 1 ? args[1] : "ApplicationName";
            Methods methods = new Methods();

            Console.WriteLine("GetLogFileName : " + methods.GetLogFileName());
            Console.WriteLine("GetHostName : " + methods.GetHostName(host));
            Console.WriteLine("GetIpAddressList :\n" + methods.GetIpAddressList(host));
            Console.WriteLine("GetIpAddressListHtmlFormat : " + methods.GetIpAddressListHtmlFormat(host));
            Console.WriteLine("getConfigGen(" + key + ") : " + methods.getConfigGen(key));
        }
    }
}
