/*
 * Sends WhatsApp text messages and documents through an HTTP API that takes XML requests and
 * returns XML replies. Each public method builds a <Request> element with escaped values, posts it
 * through SendRequest, and checks the reply's "message" child against a fixed success text.
 * SendRequest appends the URL, request and reply to a per-day log under Folder.WALogPath, masking
 * tokens with HideSecrets, then XmlParse turns the reply's child elements into a name/value
 * dictionary. Connect chains three calls: signup yields an Authkey, login uses it as apitoken,
 * then a check confirms the WhatsApp session. Most failures come back as false or an empty
 * dictionary rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;


namespace SELRADEX.Utils
{
    public class WhatsappHelper
    {
        /// <summary>
        /// Only the path text goes into the content element, with contenttype doc; the file itself
        /// is not read or uploaded here. Returns true only when the reply's message exactly equals
        /// "Sent Successfully.", case and full stop included.
        /// </summary>
        public static bool SendDocument(string ApiUrl, string sender, string receiver, string filepath)
        {
            try
            {
                // SecurityElement.Escape turns &, <, >, " and ' into entities, so sender, receiver
                // or path text cannot break the XML structure.
                string content = string.Format(@"<Request>
                                                        <tsn>{0}</tsn>
                                                        <num>{1}</num>
                                                        <content>{2}</content>
                                                        <contenttype>doc</contenttype>
                                                        </Request>", SecurityElement.Escape(sender), SecurityElement.Escape(receiver), SecurityElement.Escape(filepath));

                var response = SendRequest(ApiUrl, content);
                // The key is checked first because the dictionary indexer throws when the key is
                // absent, and SendRequest returns an empty dictionary on any failure.
                if (response.Keys.Contains("message") && response["message"] == "Sent Successfully.")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        // -----------------------------------------------------------------------------------------
        //   ____                            _   
        //  / ___|___  _ __  _ __   ___  ___| |_ 
        // | |   / _ \| '_ \| '_ \ / _ \/ __| __|
        // | |__| (_) | | | | | | |  __/ (__| |_ 
        //  \____\___/|_| |_|_| |_|\___|\___|\__|
        //                                       
        // -----------------------------------------------------------------------------------------
        public static bool Connect(string ApiUrl, string sender, string senderemail)
        {
            //--- Signup (Create New User)
            string content = string.Format(@"<Request>
                                                        <tsn>{0}</tsn>
                                                        <num>{1}</num>
                                                        <emailid>{2}</emailid>
                                                        <contenttype>signup</contenttype>
                                                    </Request>", SecurityElement.Escape(sender), SecurityElement.Escape(sender), SecurityElement.Escape(senderemail));
            // Signup sends the sender number as both tsn and num. Its reply must carry an Authkey
            // element, whose text becomes the apitoken of the login request.
            var response = SendRequest(ApiUrl, content);

            if (response.Keys.Contains("Authkey"))
            {
                //--- Login
                string loginContent = string.Format(@"<Request>
                                                            <tsn>{0}</tsn>
                                                            <num>{1}</num>
                                                            <contenttype>login</contenttype>
                                                            <apitoken>{2}</apitoken>
                                                        </Request>", SecurityElement.Escape(sender), SecurityElement.Escape(sender), SecurityElement.Escape(response["Authkey"]));
                var loginResponse = SendRequest(ApiUrl, loginContent);
                // Login must reply exactly "Login Succeeded."; otherwise the WhatsApp check is
                // never sent.
                if (loginResponse.Keys.Contains("message") && loginResponse["message"] == "Login Succeeded.")
                {
                    //--- Check WA Login
                    string checkLoginContent = @"<Request><contenttype>chkwalogin</contenttype></Request>";
                    // This request carries no sender or token, only the content type. Success
                    // needs the exact text "WhatsApp Is Logged In".
                    var checkLoginResponse = SendRequest(ApiUrl, checkLoginContent);
                    if (checkLoginResponse.Keys.Contains("message") && checkLoginResponse["message"] == "WhatsApp Is Logged In")
                    {
                        return true;
                    }
                }
            }
            // Reached when any of the three checks fails; later steps after a failed one are
            // skipped.
            return false;
        }
        // -----------------------------------------------------------------------------------------
        //  __  __                                   
        // |  \/  | ___  ___ ___  __ _  __ _  ___  
        // | |\/| |/ _ \/ __/ __|/ _` |/ _` |/ _ \ 
        // | |  | |  __/\__ \__ \ (_| | (_| |  __/ 
        // |_|  |_|\___||___/___/\__,_|\__, |\___| 
        //                             |___/       
        // -----------------------------------------------------------------------------------------
        public static bool SendMessage(string ApiUrl, string sender, string receiver, string message)
        {
            try
            {
                // Same shape and success test as SendDocument, but contenttype msg with the
                // message text in content.
                string content = string.Format(@"<Request>
                                                                    <tsn>{0}</tsn>
                                                                    <num>{1}</num>
                                                                    <content>{2}</content>
                                                                    <contenttype>msg</contenttype>
                                                                    </Request>", SecurityElement.Escape(sender), SecurityElement.Escape(receiver), SecurityElement.Escape(message));

                var response = SendRequest(ApiUrl, content);
                if (response.Keys.Contains("message") && response["message"] == "Sent Successfully.")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        // -----------------------------------------------------------------------------------------
        //  ____                                   _____                 _   _                 
        // / ___|  ___ _ __   __| |  _ __ ___  __ _|  ___|   _ _ __   ___| |_(_) ___  _ __  ___ 
        // \___ \ / _ \ '_ \ / _` | | '__/ _ \/ _` | |_ | | | | '_ \ / __| __| |/ _ \| '_ \/ __|
        //  ___) |  __/ | | | (_| | | | |  __/ (_| |  _|| |_| | | | | (__| |_| | (_) | | | \__ \
        // |____/ \___|_| |_|\__,_| |_|  \___|\__, |_|   \__,_|_| |_|\___|\__|_|\___/|_| |_|___/
        //                                    |___/                                              
        // -----------------------------------------------------------------------------------------
        /// <summary>
        /// Sending web request to Whatsapp
        /// </summary>
        /// <param name="ApiUrl">Complete URL of the API</param>
        /// <param name="inputContent">Content to be send in XML format</param>
        /// <returns>Child elements of the response as name/value pairs</returns>
        private static Dictionary<string, string> SendRequest(string ApiUrl, string inputContent)
        {
            try
            {
                // The log name is rebuilt from DateTime.Today in the form WALog-yyyyMMdd.log,
                // giving one file per local day; a call spanning midnight can write its request
                // and reply to different files.
                File.AppendAllText(Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"), "\r\n" + "============================" + "\r\n");
                File.AppendAllText(Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"), ApiUrl + "\r\n");
                File.AppendAllText(Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"), HideSecrets(inputContent) + "\r\n");

                // Create new Web Request
                WebRequest request = WebRequest.Create(ApiUrl);

                // Set Method to POST
                request.Method = "POST";
                request.ContentType = "text/xml; charset=utf-8";

                // Get data
                UTF8Encoding encoding = new UTF8Encoding();
                // ContentLength must be the byte count, not the character count: "é" is one
                // character but two UTF-8 bytes.
                byte[] data = encoding.GetBytes(inputContent);
                request.ContentLength = data.Length;

                // Write
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                string responseFromServer = string.Empty;
                // For an error HTTP status, GetResponse throws a WebException, which the catch
                // logs and turns into an empty dictionary.
                using (WebResponse response = request.GetResponse())
                {
                    Stream dataStream = response.GetResponseStream();
                    StreamReader reader = new StreamReader(dataStream);
                    responseFromServer = reader.ReadToEnd();
                    reader.Close();
                }

                // The log path and the masked reply are also echoed to the console.
                Console.WriteLine("Log Path: {0}", Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"));
                Console.WriteLine("Return: {0}", HideSecrets(responseFromServer));
                File.AppendAllText(Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"), HideSecrets(responseFromServer) + "\r\n");
                File.AppendAllText(Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"), "\r\n");

                // XmlParse runs inside the try, so malformed reply XML or duplicate element names
                // also end as a logged message and an empty dictionary.
                return XmlParse(responseFromServer);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace.
                File.AppendAllText(Path.Combine(Folder.WALogPath, "WALog-" + DateTime.Today.ToString("yyyyMMdd") + ".log"), ex.Message + "\r\n");
                return new Dictionary<string, string>();
            }
        }

        // Masks tokens so that they are not written to the log
        private static string HideSecrets(string text)
        {
            // Null or empty text is returned unchanged, so the regex never sees null.
            if (string.IsNullOrEmpty(text)) return text;
            // Group 1 keeps the opening tag, group 2 the tag name, and \2 requires a closing tag
            // with the same name; [^<]* stops at the next tag. Example:
            // "<Authkey>abc123</Authkey>" becomes "<Authkey>***</Authkey>".
            return Regex.Replace(text, @"(<(apitoken|Authkey)>)[^<]*(</\2>)", "$1***$3", RegexOptions.IgnoreCase);
        }

        private static Dictionary<string, string> XmlParse(string xmlString)
        {
            // Xml String
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the reply is
            // loaded.
            document.XmlResolver = null;
            // The declaration is prepended to the reply. A reply that already starts with its own
            // declaration makes LoadXml throw, because a declaration may appear only once, at the
            // very start.
            document.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xmlString);

            // Xml Response
            XmlNode response = document.SelectSingleNode("Response");
            // The root is looked up as "Response", then "response"; any other casing or root name
            // yields an empty dictionary.
            if (response == null) response = document.SelectSingleNode("response");
            Dictionary<string, string> content = new Dictionary<string, string>();
            if (response != null)
            {
                // Xml to Dictionary
                foreach (XmlNode node in response.ChildNodes)  // children of <Response>
                {
                    // Add throws on a repeated child name, and SendRequest turns that into an
                    // empty dictionary. InnerText flattens nested elements. Example:
                    // <Response><message>Sent Successfully.</message></Response> gives {
                    // "message": "Sent Successfully." }.
                    content.Add(node.Name, node.InnerText);
                }
            }
            return content;
        }
    }
}
