/*
 * Each test works in a fresh temp folder and adds a 7.20 ScadaProduct to ProductManager's shared
 * product list, which Dispose removes again. Project makes a named project folder there and adds
 * the project to that product. Table writes small DBF tables of text columns into a project. The
 * tests then run Summarise or ConvertIO and check the resulting counts, with an included project
 * referred to by its name. One test instead checks that RichTextBoxWithImages output reads back
 * line by line.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class ProjectTests : IDisposable
    {
        // Lower case, as DBFFile lowers the whole path before using it.
        private readonly string folder = Path.Combine(Path.GetTempPath(), "project" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each project made by Project belongs to this product; its 7.20 version is set in the
        /// constructor.
        /// </summary>
        private readonly ScadaProduct product = new ScadaProduct();

        public ProjectTests()
        {
            Directory.CreateDirectory(folder);
            product.Version = "7.20.1234.000";
            ((IList)ProductManager.Instance.Products).Add(product);
        }

        /// <summary>
        /// Removing the same instance leaves the shared product list as it was before the test.
        /// </summary>
        public void Dispose()
        {
            ((IList)ProductManager.Instance.Products).Remove(product);
            Directory.Delete(folder, true);
        }

        private ScadaProject Project(string name)
        {
            ScadaProject project = new ScadaProject(name, Path.Combine(folder, name));
            // The directory is created at once so that tables can be written to it straight away.
            Directory.CreateDirectory(project.Directory);
            product.Projects.Add(project);
            return project;
        }

        /// <summary>
        /// Writes a table of text columns, given as "COLUMN1,COLUMN2", with one row per string.
        /// </summary>
        private static void Table(ScadaProject project, string file, string columns, params string[] rows)
        {
            DataTable table = new DataTable();
            foreach (string column in columns.Split(','))
            {
                // Each column holds text of at most 32 characters.
                table.Columns.Add(column, typeof(string)).MaxLength = 32;
            }
            foreach (string row in rows)
            {
                // Fields are split on commas, so a trailing comma gives an empty last field, as in
                // "Trend1,SrvA,". A row with more fields than columns makes Rows.Add throw.
                table.Rows.Add(row.Split(','));
            }
            // The write result is asserted so that a failed write stops the test before anything
            // reads the tables.
            Assert.True(DBFFile.TryAndWrite(table, Path.Combine(project.Directory, file)));
        }

        [Fact]
        public void SummaryOfAProjectWithAnIncludedProjectCountsBothAndLinksServersPortsAndDevices()
        {
            ScadaProject plant = Project("plant");
            ScadaProject common = Project("common");
            // Because plant includes common, SummaryRecursive covers both projects while
            // SummaryIndividual covers plant alone.
            plant.IncludedProjects.Add("common");

            Table(plant, "cluster.dbf", "NAME", "Cluster1");
            Table(plant, "netaddr.dbf", "NAME,ADDRESS,COMMENT", "SrvA,10.0.0.1,Main", "SrvB,10.0.0.2,");
            Table(plant, "scanner.dbf", "NAME,NETADDR,CLUSTER,MODE", "IOServer1,SrvA,Cluster1,", "IOServer2,SrvB,Cluster1,Standby");
            Table(plant, "trnsrv.dbf", "NAME,NETADDR,CLUSTER", "Trend1,SrvA,");
            Table(plant, "ports.dbf", "NAME,SERVER", "Port1,IOServer1", "Port2,IOServer2");
            Table(plant, "units.dbf", "NAME,NUMBER,PROTOCOL,ADDR,PORT,MODE,SERVER",
                "PLC1,1,MODBUS2,1,Port1,Primary,IOServer1", "PLC1B,1,MODBUS2,1,Port2,Standby,IOServer2", "Disk1,2,DISK,,DiskDrv,,IOServer1");
            Table(plant, "variable.dbf", "TYPE,UNIT", "DIGITAL,PLC1", "DIGITAL,PLC1", "INT,PLC1", "REAL,Disk1", "STRING,NoSuchUnit");
            Table(plant, "trend.dbf", "TYPE,SAMPLEPER", "TRN_PERIODIC,00:00:01", "TRN_PERIODIC,0.5", "TRN_PERIODIC,", "TRN_EVENT,", "TRN_PERIODIC,often");
            Table(plant, "digalm.dbf", "NAME", "A1", "A2");
            Table(plant, "anaalm.dbf", "NAME", "A3");
            Table(common, "variable.dbf", "TYPE,UNIT", "DIGITAL,PLC1", "LONG,PLC1");
            Table(common, "trend.dbf", "TYPE,SAMPLEPER", "TRN_PERIODIC_EVENT,", "TRN_PERIODIC,00:02:00");
            Table(common, "digalm.dbf", "NAME", "A4");
            Table(common, "reports.dbf", "NAME", "R1");
            Table(common, "pages.dbf", "NAME", "P1", "P2", "P3");

            BackgroundWorkerEx worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            plant.Summarise(null, new DoWorkEventArgs(new object[] { worker }));

            ScadaProjectSummary all = plant.SummaryRecursive;
            // Each cluster holds its own copies of the addresses, with the servers placed on them.
            ScadaProjectSummary.Cluster cluster = Assert.Single(all.Clusters);
            Assert.Equal(2, cluster.NetworkAddresses.Count);
            // Trend1 has an empty CLUSTER, yet it sits on the cluster's SrvA after IOServer1.
            // IOServer2 is on SrvB.
            Assert.Equal(new[] { "IOServer1", "Trend1" }, cluster.NetworkAddresses[0].Servers.ConvertAll(s => s.Name));
            Assert.Equal("IOServer2", Assert.Single(cluster.NetworkAddresses[1].Servers).Name);
            // The project-wide address list carries no servers; they appear only on the cluster's
            // copies.
            Assert.Empty(all.NetworkAddresses[0].Servers);

            // The DiskDrv port is built in and goes to the first I/O server; the standby device
            // is listed on its port and under the primary device of the same number.
            Assert.Equal(2, all.IO.IOServers.Count);
            ScadaProjectSummary.IOServer ioServer1 = all.IO.IOServers[0];
            // DiskDrv is not in ports.dbf, yet it is IOServer1's second port, carrying Disk1.
            // IOServer1 thus has PLC1 and Disk1, and IOServer2 only PLC1B.
            Assert.Equal(new[] { "Port1", "DiskDrv" }, ioServer1.Ports.ConvertAll(p => p.Name));
            Assert.Equal(2, ioServer1.TotalIODevices);
            Assert.Equal(1, all.IO.IOServers[1].TotalIODevices);
            ScadaProjectSummary.IODevice plc1 = ioServer1.Ports[0].IODevices[0];
            Assert.True(plc1.IsPrimary);
            Assert.Equal("PLC1B", Assert.Single(plc1.StandbyDevices).Name);
            // Blank ADDR and MODE fields are left out of the text. PLC1 shows its number,
            // protocol, address and mode, while Disk1 shows only its number and protocol.
            Assert.Equal("PLC1 (#1, MODBUS2, address 1, Primary)", plc1.SummaryText);
            Assert.Equal("Disk1 (#2, DISK)", ioServer1.Ports[1].IODevices[0].SummaryText);

            // Tags of both projects, those of the included project counted on the device of the
            // project that includes it; the tag with no device is no point.
            Assert.Equal(new[] { 3, 1, 1, 1, 1, 7 }, new[] { all.IO.Tags.DigitalTagCount, all.IO.Tags.IntegerTagCount,
                all.IO.Tags.RealTagCount, all.IO.Tags.StringTagCount, all.IO.Tags.OtherTagCount, all.IO.Tags.TotalTagCount });
            // Plant's tags are DIGITAL, DIGITAL, INT, REAL and STRING; common's are DIGITAL and
            // LONG. Together they give 3 digital and 1 each of integer, real, string and other
            // (LONG), 7 in all. PLC1 carries plant's three plus common's two, making 5. The 6
            // static points are the 7 tags less the STRING tag on NoSuchUnit.
            Assert.Equal(5, plc1.Tags.TotalTagCount);
            Assert.Equal(6, all.IO.StaticPointCount);

            // 1 s, 0.5 s, 10 s (blank) and 2 min are known periods; "often" is periodic but unknown.
            Assert.Equal(5, all.Trend.PeriodicTrendCount);
            // The 0.5 s trend is counted in milliseconds, 1 s and the blank 10 s in seconds, and 2
            // min in minutes. TRN_EVENT and TRN_PERIODIC_EVENT are counted on their own. The 5
            // periodic trends are those four plus "often".
            Assert.Equal(new[] { 1, 2, 1, 1, 1, 1 }, new[] { all.Trend.MSTrendCount, all.Trend.SecTrendCount, all.Trend.MinTrendCount,
                all.Trend.UnknownPeriodicTrendCount, all.Trend.EventTrendCount, all.Trend.PeriodicEventTrendCount });
            // Only the four known periods are averaged: (1000 + 500 + 10000 + 120000) / 4 = 131500
            // / 4 ms.
            Assert.Equal(131500 / 4.0, all.Trend.AverageTrendPeriodMS);
            // The slowest known period, 120000 ms, gives 1000 / 120000 samples a second; the
            // fastest, 500 ms, gives 2.
            Assert.Equal(1000 / 120000.0, all.Trend.MinSamplesPerSecond);
            Assert.Equal(2.0, all.Trend.MaxSamplesPerSecond);

            // Plant's 2 digital and 1 analog alarm plus common's 1 make 4. The single report and
            // the three pages all belong to common.
            Assert.Equal(4, all.Alarm.TotalAlarmCount);
            Assert.Equal(1, all.Report.TotalReportCount);
            Assert.Equal(3, all.Mimic.PageCount);

            ScadaProjectSummary single = plant.SummaryIndividual;
            // Plant alone has 5 tags, 3 of them on PLC1, 4 periodic trends, 3 alarms and no pages.
            Assert.Equal(5, single.IO.Tags.TotalTagCount);
            Assert.Equal(3, single.IO.IOServers[0].Ports[0].IODevices[0].Tags.TotalTagCount);
            Assert.Equal(4, single.Trend.PeriodicTrendCount);
            Assert.Equal(3, single.Alarm.TotalAlarmCount);
            Assert.Equal(0, single.Mimic.PageCount);
        }

        [Fact]
        public void RichTextExportKeepsTheLinesInOrderAroundTheImages()
        {
            using (RichTextBoxWithImages rtf = new RichTextBoxWithImages())
            using (RichTextBox saved = new RichTextBox())
            using (Bitmap icon = new Bitmap(16, 16))
            {
                rtf.InsertTextAsRtf("Directory: C:\\\\P\r\n");
                // A root node: its icon starts an empty line.
                rtf.InsertTextAsRtf("");
                rtf.InsertImage(icon);
                rtf.InsertTextAsRtf(" example \r\n");
                // The two spaces indent the child line before its icon, and Lines[2] must keep
                // them at its start.
                rtf.InsertTextAsRtf("  ");
                rtf.InsertImage(icon);
                rtf.InsertTextAsRtf(" Clusters: 1 \r\n");

                // Read back as the saved file is: the escaped backslash is one, and each picture
                // sits between the indent and the text.
                saved.Rtf = rtf.Rtf;
                Assert.Equal("Directory: C:\\P", saved.Lines[0]);
                Assert.EndsWith(" example ", saved.Lines[1]);
                Assert.StartsWith("  ", saved.Lines[2]);
                Assert.EndsWith(" Clusters: 1 ", saved.Lines[2]);
            }
        }

        [Fact]
        public void RestoreAfterAnIncludedProjectWasConvertedTwiceGivesBackItsOriginalPort()
        {
            ScadaProject plant = Project("plant");
            ScadaProject common = Project("common");
            plant.IncludedProjects.Add("common");
            foreach (ScadaProject project in new[] { plant, common })
            {
                Table(project, "units.dbf", "NAME,PORT,COMMENT,MEMORY,PERSIST", "PLC1,Port1,Pump station,FALSE,FALSE");
            }

            // The included project on its own first, then again with the project that includes it.
            Assert.Equal(1, common.ConvertIO(true));
            Assert.Equal(2, plant.ConvertIO(true));
            // One restore through plant must bring both tables back to Port1, the comment and
            // MEMORY FALSE despite the double conversion.
            Assert.Equal(2, plant.ConvertIO(false));

            foreach (ScadaProject project in new[] { plant, common })
            {
                DataRow device = DBFFile.TryAndRead(Path.Combine(project.Directory, "units.dbf")).Rows[0];
                Assert.Equal(new[] { "Port1", "Pump station", "FALSE" },
                             new[] { device["PORT"].ToString(), device["COMMENT"].ToString(), device["MEMORY"].ToString() });
            }
        }

        [Fact]
        public void ProjectsThatIncludeEachOtherAreConvertedAndSummarisedOnce()
        {
            ScadaProject plant = Project("plant");
            ScadaProject common = Project("common");
            plant.IncludedProjects.Add("common");
            // Each project includes the other, so a count of 2 shows each one is handled once and
            // the walk does not loop.
            common.IncludedProjects.Add("plant");
            foreach (ScadaProject project in new[] { plant, common })
            {
                Table(project, "units.dbf", "NAME,PORT,COMMENT,MEMORY,PERSIST", "PLC1,Port1,Pump station,FALSE,FALSE");
            }

            Assert.Equal(2, plant.ConvertIO(true));
            Assert.Equal(2, plant.ConvertIO(false));

            foreach (ScadaProject project in new[] { plant, common })
            {
                // Each project loses units.dbf and gets a one-row reports.dbf, so a report total
                // of 2 means each project was summarised once.
                File.Delete(Path.Combine(project.Directory, "units.dbf"));
                Table(project, "reports.dbf", "NAME", "R1");
            }
            BackgroundWorkerEx worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            plant.Summarise(null, new DoWorkEventArgs(new object[] { worker }));
            Assert.Equal(2, plant.SummaryRecursive.Report.TotalReportCount);
        }
    }
}
