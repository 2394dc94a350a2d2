/*
 * Stand-in for the portal's PDA SOAP service (pdaservice.asmx), which can't be had here. It answers
 * SOAP 1.1 document/literal wrapped requests in namespace http://tempuri.org/ for the seven
 * operations that ServicePDA calls, on HttpListener, doing the work on a tab-separated beneficiaries
 * data file (a header line, then one beneficiary a line): synced marks and locations are written
 * back to it, and received photos go to a folder with their metadata beside them.
 * Run: mono PortalService.exe <data file> <port> <folder for received files>
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace PortalService
{
    public class PortalServer : IDisposable
    {
        private const string Tempuri = "http://tempuri.org/";
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener listener = new HttpListener();
        private readonly DataTable beneficiaries = new DataTable("Beneficiaries");
        private readonly string dataFile;
        private readonly string received;

        public PortalServer(string dataFile, int port, string received)
        {
            this.dataFile = dataFile;
            this.received = received;
            string[] lines = File.ReadAllLines(dataFile);
            foreach (string column in lines[0].Split('\t'))
            {
                beneficiaries.Columns.Add(column);
            }
            foreach (string line in lines.Skip(1).Where(l => l.Length > 0))
            {
                beneficiaries.Rows.Add(line.Split('\t'));
            }
            Directory.CreateDirectory(received);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            new PortalServer(args[0], int.Parse(args[1]), args[2]);
            Console.WriteLine("Portal stand-in listening on 127.0.0.1:" + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// Requests are handled one at a time on this single background thread, whereas an ASMX
        /// service under ASP.NET serves requests concurrently; a slow call here holds up the next.
        /// </summary>
        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string operation = "Unknown";
            string fault = null;
            Action<XmlWriter> result = null;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
                names.AddNamespace("soap", Soap);
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
                operation = call.LocalName;
                Func<string, string> arg = name => call.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).Select(e => e.InnerText).FirstOrDefault() ?? "";
                result = Answer(operation, arg);
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                fault = e.Message;
            }
            using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                writer.WriteStartElement("soap", "Envelope", Soap);
                writer.WriteStartElement("soap", "Body", Soap);
                if (fault != null)
                {
                    writer.WriteStartElement("soap", "Fault", Soap);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", fault);
                }
                else
                {
                    writer.WriteStartElement(operation + "Response", Tempuri);
                    writer.WriteStartElement(operation + "Result", Tempuri);
                    result(writer);
                }
                writer.WriteEndDocument();
            }
            context.Response.Close();
        }

        private Action<XmlWriter> Answer(string operation, Func<string, string> arg)
        {
            switch (operation)
            {
                case "BasicInformationByBID":
                    DataTable one = beneficiaries.Clone();
                    one.TableName = "BasicInformation";
                    DataRow found = Find(arg("BeneficiaryID"));
                    if (found != null)
                    {
                        one.ImportRow(found);
                    }
                    return Table(one);
                case "PullBenificiariesNotSynced":
                    return Pull(arg("PDAno"), true, "Banificary_Id", "Beneficiary_Name", "Fathers_name", "Address_Permanant", "District_Name", "Block_Name", "Panchayat_Name");
                case "PullBenificiariesAll":
                    return Pull(arg("PDAno"), false, "beneficiary_id", "beneficiary_name", "Father_name", "address", "district_name", "block_name", "panchayat_name");
                case "PullBenificiariesUpdateSynced":
                    return Text(UpdateSynced(arg("CSBIDS")));
                case "UpdateLocation":
                    return Text(UpdateLocation(arg("metadata")));
                case "UploadBeneficiaryPhoto":
                    return Text(Store("BPhoto", Convert.FromBase64String(arg("incomingArray")), arg("metadata"), 2));
                case "UploadInspectionPhotos":
                    return Text(Store("IPhoto", Convert.FromBase64String(arg("incomingArray")), arg("metadata"), 6));
                default:
                    throw new InvalidOperationException("No operation named " + operation + ".");
            }
        }

        private static Action<XmlWriter> Text(string reply)
        {
            return writer => writer.WriteString(reply);
        }

        private static Action<XmlWriter> Table(DataTable table)
        {
            return writer =>
            {
                table.WriteXmlSchema(writer);
                table.WriteXml(writer, XmlWriteMode.DiffGram);
            };
        }

        private DataRow Find(string id)
        {
            return beneficiaries.Rows.Cast<DataRow>().FirstOrDefault(row => (string)row["beneficiary_id"] == id.Trim());
        }

        private Action<XmlWriter> Pull(string pda, bool notSyncedOnly, params string[] columns)
        {
            DataTable pulled = new DataTable("Beneficiaries");
            foreach (string column in columns)
            {
                pulled.Columns.Add(column);
            }
            foreach (DataRow row in beneficiaries.Rows)
            {
                if ((string)row["pda_no"] == pda && !(notSyncedOnly && (string)row["synced"] == "1"))
                {
                    pulled.Rows.Add(row["beneficiary_id"], row["first_name"] + " " + row["last_name"], row["father_name"], row["address"], row["district_name"], row["block_name"], row["panchayat_name"]);
                }
            }
            return Table(pulled);
        }

        private string UpdateSynced(string ids)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (string id in ids.Split(';'))
            {
                DataRow row = Find(id);
                if (row == null)
                {
                    return "ERROR: no beneficiary " + id + "; nothing marked synced.";
                }
                rows.Add(row);
            }
            rows.ForEach(row => row["synced"] = "1");
            Save();
            return "SUCCESS: " + rows.Count + " beneficiaries marked synced.";
        }

        private string UpdateLocation(string metadata)
        {
            string[] parts = metadata.Split('|');
            double coordinate;
            if (parts.Length != 4 || !parts.Skip(1).Take(2).All(p => double.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out coordinate)) || parts[3].Length == 0)
            {
                return "ERROR: malformed location " + metadata;
            }
            DataRow row = Find(parts[0]);
            if (row == null)
            {
                return "ERROR: no beneficiary " + parts[0];
            }
            row["latitude"] = parts[1];
            row["longitude"] = parts[2];
            row["location_time"] = parts[3];
            Save();
            return "Location saved: " + metadata;
        }

        private string Store(string kind, byte[] bytes, string metadata, int fields)
        {
            string[] parts = metadata.Split('|');
            if (parts.Length != fields || Find(parts[0]) == null)
            {
                return "ERROR: malformed photo metadata or no such beneficiary: " + metadata;
            }
            string name = kind + "_" + parts[0] + "_" + DateTime.UtcNow.Ticks + "." + parts[fields - 1];
            File.WriteAllBytes(Path.Combine(received, name), bytes);
            File.WriteAllText(Path.Combine(received, name + ".txt"), metadata);
            return "Photo stored: " + name + " (" + bytes.Length + " bytes) for " + metadata;
        }

        private void Save()
        {
            IEnumerable<string> lines = beneficiaries.Rows.Cast<DataRow>().Select(row => string.Join("\t", row.ItemArray));
            File.WriteAllLines(dataFile, new[] { string.Join("\t", beneficiaries.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) }.Concat(lines));
        }
    }
}
