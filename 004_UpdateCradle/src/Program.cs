/*
 * Command-line tool that sends a firmware file to a device at a given IP address through
 * RESTService and reports the outcome as the process exit code. Main checks the argument count,
 * parses the address, confirms the file exists, then calls Init and Update in that order. A single
 * rc value carries failure forward, so each later step runs only while rc is still 0. Every
 * failure ends with exit code 1.
 */
using System;
using System.Reflection;
using System.Net;
using System.IO;

using GALVONIA.Devices.OM7.Network;

namespace UpdateCradle
{
    class Program
    {
        /// <summary>
        /// Prefix for status lines after the argument check, setting them apart from the progress
        /// text Update writes to the same console.
        /// </summary>
        private static string strProgNameLog = "UpdateCradle:";

        static int Main(string[] args)
        {
            int rc = 0;

            string versionString = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            Console.WriteLine(string.Format("UpdateCradle Utility - Version {0}, (C) 2015 Example Corporation\r\n", versionString));

            // Exactly two arguments are required; with three, usage is printed and 1 is returned
            // without touching the network.
            if (args.Length != 2)
            {
                Console.WriteLine("Usage:\r\n  UpdateCradle [IP Address] [Path to Firmware File]\r\n");
                Console.WriteLine("Exit Codes:\r\n  0 Update was successful\r\n  1 failed");
                rc = 1;
            }
            else
            {
                string strIP = args[0];
                string strFile = args[1];
                IPAddress ipDevice = null;

                Console.WriteLine(string.Format("{0} IP Address is {1}", strProgNameLog, strIP));

                try
                {
                    // On bad text the bare catch below maps any exception to rc 1 and leaves
                    // ipDevice null, which the rc check then keeps away from Init.
                    ipDevice = IPAddress.Parse(strIP);
                }
                catch
                {
                    Console.WriteLine(string.Format("{0} {1} is not a valid IP Address.", strProgNameLog, strIP));
                    rc = 1;
                }

                if (rc == 0) 
                {
                    // File.Exists is false for a missing file, a directory or an inaccessible
                    // path, all treated alike.
                    if (!File.Exists(strFile))
                    {
                        Console.WriteLine(string.Format("{0} {1} is not a valid path to a file.", strProgNameLog, strFile));
                        rc = 1;
                    }
                    else
                    {
                        try 
                        {
                            RESTService rest = new RESTService();

                            if (!rest.Init(ipDevice))
                            {
                                Console.WriteLine(string.Format("{0} Can not initialize RESTService.", strProgNameLog));
                                rc = 1;
                            }

                            // Update runs only after a successful Init, and writes its progress
                            // straight to the console through Console.Out.
                            if (rc == 0 && !rest.Update(strFile, Console.Out))
                            {
                                Console.WriteLine(string.Format("{0} Updating Device failed.", strProgNameLog));
                                rc = 1;
                            }

                            if (rc == 0)
                            {
                                Console.WriteLine(string.Format("{0} Updating Device successfully finished.", strProgNameLog));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from constructing RESTService, Init or Update lands
                            // here and is printed in full, stack trace included.
                            Console.WriteLine(string.Format("{0} Exception occurred: {1}", strProgNameLog, ex.ToString()));
                            rc = 1;
                        }
                    }
                }

            }

            // 0 only when every step succeeded, 1 otherwise.
            return rc;

        }

    }
}
