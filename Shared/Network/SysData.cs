/*
 * Keeps the server and router endpoints, the signed-in user's name, password, id and remember
 * flag, and brand, model and code-library lists that start empty. Ports and domains are static and
 * shared by all instances; the endpoint strings and lists belong to each instance.
 */
namespace Shared.Network
{
    using Shared.Models;
    using Shared.Util;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Windows.Forms;


    public class SysData
    {
        public static int Port_HttpServer = 7600;
        public static int Port_WsServer = 7600;

        public static string Domain_HttpServer = "server.device-cloud.example";
        public static string Domain_WsServer = "server.device-cloud.example";

        public string Ip_HttpServer = "https://server.device-cloud.example:8261";
        public string Ip_WsServer =  "server.device-cloud.example:8260";
        public string Ip_WsRounter = "192.168.2.1:7681";

        public string User_Name = "";
        public string User_Psw = "";
        public string User_ID = "";
        /// <summary>
        /// Holds the bool in its string form, so it starts as "False" and readers must compare or
        /// parse text.
        /// </summary>
        public string RememberPsw = false.ToString();


        public List<reHWBrand> brandList = new List<reHWBrand>();
        public List<reHWMergeModel> mergeModelList = new List<reHWMergeModel>();
        public List<reCodeLibraryList> CodeLibraryList = new List<reCodeLibraryList>();

        public SysData() 
        { 
        }

        /// <summary>
        /// Returns e_ip, which starts as string.Empty; the shown body reads neither parameter, and
        /// any exception is caught, so callers get the empty string.
        /// </summary>
        public static string DomainToIp(string ip,int port)
        {
            string e_ip = string.Empty;
            try
            {
            }
            catch (Exception er) 
            { 
            }
            return e_ip;
        }

        public void LoadServerIpPort()
        {

        }
    }
}
