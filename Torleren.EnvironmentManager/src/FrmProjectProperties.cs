/*
 * Dialog form that shows one project's properties and a tree summarising its servers, I/O, trends,
 * alarms, reports and mimic pages. The constructor runs the project's Summarise step under a
 * cancellable progress box before the form appears. It records either a cancellation flag or the
 * failure message. The Load handler then reads the project's CIT file for the General tab and
 * turns those recorded results into the tree, one branch per Create...SummaryNode method, with
 * image indices that point into the list InitSummaryTree fills. The finished tree can be exported
 * to RTF with icons or to plain text by a recursive walk, and a right-click menu expands or
 * collapses the branch under the pointer.
 */
namespace Torleren.EnvironmentManager
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    /// <summary>
    /// Dialog showing the properties and summary of a project.
    /// </summary>
    public partial class FrmProjectProperties : Form
    {
        #region TreeImages

        /// <summary>
        /// Placeholder child shown under the server summary when the product is below 7.00, because
        /// cluster data is only read when IsV700OrHigher is true.
        /// </summary>
        private readonly string naTreeNodeText = "(Item available in v7.00 or higher projects only.)";

        
        #endregion

        #region Members
        /// <summary>
        /// Product resolved from the project in the constructor; its version flags decide which
        /// branches and alarm lines the Create methods build.
        /// </summary>
        private ScadaProduct product;
        private ScadaProject project;
        /// <summary>
        /// Message of an exception thrown while summarising; it stays empty when summarising
        /// succeeded, and Load tests its length to choose between the tree and a failure line.
        /// </summary>
        private string projectSummaryException = "";
        /// <summary>
        /// Node under the pointer at the last right-button release; the context menu handler acts
        /// on it, and it keeps that value until the next right-click.
        /// </summary>
        TreeNode clickNode;
        /// <summary>
        /// Set from the progress box after summarising; when true, Load shows only a cancellation
        /// line in the tree.
        /// </summary>
        private bool cancelled;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmProjectProperties"/> class using the named project.
        /// </summary>
        /// <param name="project">ScadaProject object.</param>
        public FrmProjectProperties(ScadaProject project)
        {
            // InitializeComponent must run first, because InitSummaryTree assigns an ImageList to
            // the tree control that it creates.
            InitializeComponent();
            InitSummaryTree();
            this.project = project;
            this.product = ProductManager.Instance.GetProductFromProject(project);
            // Puts the project name in front of the caption loaded from resources; a project named
            // Plant gets "Plant - " before the existing title.
            this.Text = this.Text.Insert(0, string.Format("{0} - ", project.Name));

            // Summarising happens here, before the form is shown, so the summary data is ready
            // when Load builds the tree; any exception is kept as text instead of ending
            // construction.
            try
            {
                // The progress box is handed project.Summarise to run while it is shown modally,
                // and the using block disposes it once it closes.
                using (FrmProgressBox progress = new FrmProgressBox(project.Summarise, "Summarising project", "Please wait...", ProgressBarStyle.Continuous, 1.1))
                {
                    progress.Cancellable = true;
                    progress.ShowDialog();
                    // Read after ShowDialog returns, so it reflects whether the user cancelled
                    // during the run.
                    this.cancelled = progress.Cancelled;
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; Load displays it in place of the whole summary tree.
                projectSummaryException = ex.Message;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Adds a drop shadow to the FrmProjectProperties window
        /// </summary> 
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            // Each time the window handle is created, the base parameters are taken and passed by
            // reference to UserInterface.AddDropShadow, which can change them before they are
            // returned.
            get
            {
                CreateParams cp = base.CreateParams;
                UserInterface.AddDropShadow(ref cp);
                return cp;
            }
        }
        #endregion

        #region Setup Summary Tree
        /// <summary>
        /// Builds the image list for the summary tree. Images are added in a fixed order, so each
        /// one's position is the index in its trailing comment and the number the
        /// Create...SummaryNode methods pass to TreeNode. Adding or removing an entry anywhere but
        /// the end shifts every later index and changes the icons of existing nodes.
        /// </summary>
        private void InitSummaryTree()
        {
            ImageList treeImages = new ImageList();
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.no.ico")));                                   // 0
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.alarm-server.png")));                  // 1
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.drivers.png")));                       // 2
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.cluster.png")));                        // 3
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.io-summary.png")));                     // 4
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.iodevice.png")));                      // 5
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.ioserver.png")));                       // 6
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.ioservers.png")));                      // 7
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.mimics.png")));                         // 8
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.reports.png")));                         // 9
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.report-server.png")));                  // 10
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.tags.png")));                           // 11
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.trends.png")));                         // 12
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.trend-server.png")));                   // 13
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.ScadaProject.bmp")));                          // 14
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.alarms.png")));                        // 15
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.tags-db.png")));                       // 16
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.computer.png")));                      // 17
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.report.png")));                       // 18
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.pages.png")));                         // 19
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.trend.png")));                         // 20
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.localvariables.png")));                 // 21
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.alarm.png")));                         // 22
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.driver.png")));                        // 23
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.totalalarms.png")));                    // 24
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.trendstatistic.png")));                 // 25
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.clusters.png")));                       // 26
            treeImages.Images.Add(Image.FromStream(CodeUtilities.GetResourceStream("Torleren.EnvironmentManager.Resources.Summary.redundant-iodevices.png")));            // 27

            // The export also reads pictures from this list by each node's image index, so the
            // tree and the RTF file share the same icons.
            projectSummaryTree.ImageList = treeImages;
        }
        #endregion

        #region Event Handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The designer also makes this button both the accept and the cancel button, so Enter
            // and Escape reach the same close.
            this.Close();   
        }

        /// <summary>
        /// Fills the General tab and then the summary tree, using the state the constructor left
        /// behind.
        /// </summary>
        private void FrmProjectProperties_Load(object sender, EventArgs e)
        {
            ProjectCitManager projectCIT = null;
            // Any exception while reading project.cit or its fields sends all four CIT-derived
            // boxes to the catch below.
            try
            {
                projectCIT = new ProjectCitManager(Path.Combine(project.Directory, @"project.cit"));
                txtDescription.Text = (projectCIT.Description.Length > 0) ? projectCIT.Description : "<none>";

                // The version string plus a trailing space appears only when it is longer than one
                // character; the next line always appends the revisions, e.g. MajorRevision 7 and
                // MinorRevision 20 add "(7.20)".
                txtVersion.Text = (projectCIT.Version.Length > 1) ? projectCIT.Version + " " : "";
                txtVersion.Text += string.Format("({1}.{2})", projectCIT.Version, projectCIT.MajorRevision, projectCIT.MinorRevision);

                // Time is placed before date, separated by one space.
                txtTimeStamp.Text = string.Format("{0} {1}", projectCIT.Time, projectCIT.Date);
                txtCompilationState.Text = projectCIT.CompilationState;
            }
            catch (Exception ex)
            {
                // One chained assignment writes the same "(N/A - message)" text to all four boxes,
                // replacing anything set before the failure.
                txtDescription.Text = txtVersion.Text = txtTimeStamp.Text = txtCompilationState.Text = "(N/A - " + ex.Message + ")";
            }
            finally
            {
                // The finally block runs whether or not the CIT read failed, so name, path and
                // disk size are filled in every case; the reader reference is dropped and a
                // collection forced first.
                projectCIT = null;
                GC.Collect();
                txtName.Text = project.Name;
                txtPath.Text = project.Directory;
                // Size of the project directory from GetDirectorySizeInBytes, turned into readable
                // text by MakeFriendlySize.
                txtDiskConsumption.Text = CodeUtilities.MakeFriendlySize(CodeUtilities.GetDirectorySizeInBytes(project.Directory, true));
            }

            // Cancellation is checked before the exception text; the tree then holds a single
            // message node and nothing else.
            if (cancelled)
            {
                projectSummaryTree.Nodes.Add("Summary was cancelled.");
                return;
            }

            // An empty exception message means summarising finished normally.
            if (projectSummaryException.Length == 0)
            {
                // The combined branch, built from SummaryRecursive, is added only when the project
                // includes other projects.
                if (project.IncludedProjects.Count > 0)
                {
                    TreeNode summary;
                    // Image 14 is the project bitmap in InitSummaryTree's list; it is used for
                    // both root nodes.
                    summary = new TreeNode(string.Format("{0} (included projects counted)", project.Name), 14, 14);
                    summary.Nodes.Add(CreateServerSummaryNode(project.SummaryRecursive));
                    summary.Nodes.Add(CreateIOSummaryNode(project.SummaryRecursive));
                    summary.Nodes.Add(CreateTrendSummaryNode(project.SummaryRecursive));
                    summary.Nodes.Add(CreateAlarmSummaryNode(project.SummaryRecursive));
                    summary.Nodes.Add(CreateReportSummaryNode(project.SummaryRecursive));
                    summary.Nodes.Add(CreateMimicSummaryNode(project.SummaryRecursive));
                    this.projectSummaryTree.Nodes.Add(summary);
                    summary.Expand();
                }

                    
                // The single-project branch is always added, after the combined one when both
                // exist, and each root is expanded so its six section nodes show.
                TreeNode individualSummary;
                individualSummary = new TreeNode(string.Format("{0} (single project only)", project.Name), 14, 14);
                individualSummary.Nodes.Add(CreateServerSummaryNode(project.SummaryIndividual));
                individualSummary.Nodes.Add(CreateIOSummaryNode(project.SummaryIndividual));
                individualSummary.Nodes.Add(CreateTrendSummaryNode(project.SummaryIndividual));
                individualSummary.Nodes.Add(CreateAlarmSummaryNode(project.SummaryIndividual));
                individualSummary.Nodes.Add(CreateReportSummaryNode(project.SummaryIndividual));
                individualSummary.Nodes.Add(CreateMimicSummaryNode(project.SummaryIndividual));
                this.projectSummaryTree.Nodes.Add(individualSummary);
                individualSummary.Expand();            
            }
            else
            {
                // Failure text replaces the whole tree.
                projectSummaryTree.Nodes.Add("Summary failed: " + projectSummaryException);
            }
        }
        #endregion

        #region Summary Tree Methods

        /// <summary>
        /// Creates the server summary node for the summary tree.
        /// </summary>
        /// <param name="summary">ScadaProjectSummary object.</param>
        /// <returns>tree node.</returns>
        private TreeNode CreateServerSummaryNode(ScadaProjectSummary summary)
        {
            // Server branch: clusters, then the PCs of each cluster, then the servers on each PC;
            // the data is only read for products at 7.00 or above.
            TreeNode serverSummary;
            serverSummary = new TreeNode("Server Summary", 7, 7);

            if (this.product.IsV700OrHigher)
            {
                TreeNode clusterNode = new TreeNode(string.Format("Clusters: {0}", summary.Clusters.Count), 26, 26);
                TreeNode clusterServerNode;
                TreeNode pcNode;
                int imageIndex;

                // Every cluster gets a node, even one whose PCs have no servers.
                foreach (ScadaProjectSummary.Cluster cluster in summary.Clusters)
                {
                    clusterServerNode = new TreeNode(cluster.Name, 3, 3);

                    foreach (ScadaProjectSummary.NetworkAddress pc in cluster.NetworkAddresses)
                    {
                        // A PC with a comment gets it appended after a dash, as "PC: Name
                        // (Address) - Comment"; otherwise the text ends at the address.
                        if (pc.Comment.Length > 0)
                        {
                            pcNode = new TreeNode(string.Format("PC: {0} ({1}) - {2}", pc.Name, pc.Address, pc.Comment), 17, 17);                            
                        }
                        else
                        {
                            pcNode = new TreeNode(string.Format("PC: {0} ({1})", pc.Name, pc.Address), 17, 17);
                        }

                        foreach (ScadaProjectSummary.Server server in pc.Servers)
                        {
                            // Reset for every server so a trend, alarm or report icon picked for
                            // one server is not carried over to the next.
                            imageIndex = 6;

                            // With no mode, the generic I/O server icon 6 is kept whatever the
                            // service, and the text leaves the mode out.
                            if (server.Mode.Length == 0)
                            {
                                pcNode.Nodes.Add(new TreeNode(string.Format("{0} ({1} Server)", server.Name, server.Service), imageIndex, imageIndex));
                            }
                            else
                            {
                                // Service is matched case-insensitively in the order trend, alarm,
                                // report, and the first match wins; e.g. Mode "Primary" and
                                // Service "Alarm" give icon 1 and "Name (Primary Alarm Server)",
                                // while a service matching none keeps icon 6.
                                if (server.Service.ToLower().Contains("trend"))
                                {
                                    imageIndex = 13;
                                }
                                else if (server.Service.ToLower().Contains("alarm"))
                                {
                                    imageIndex = 1;
                                }
                                else if (server.Service.ToLower().Contains("report"))
                                {
                                    imageIndex = 10;
                                }

                                pcNode.Nodes.Add(new TreeNode(string.Format("{0} ({1} {2} Server)", server.Name, server.Mode, server.Service), imageIndex, imageIndex));
                            }
                        }

                        // PCs that have no servers are left out of their cluster node.
                        if (pc.Servers.Count > 0)
                        {
                            clusterServerNode.Nodes.Add(pcNode);
                        }
                    }

                    clusterNode.Nodes.Add(clusterServerNode);
                }

                serverSummary.Nodes.Add(clusterNode);
            }
            else
            {
                serverSummary.Nodes.Add(new TreeNode(this.naTreeNodeText));
            }

            return serverSummary;
        }

        /// <summary>
        /// Creates the I/O summary node for the summary tree.
        /// </summary>
        /// <param name="summary">ScadaProjectSummary object.</param>
        /// <returns>tree node.</returns>
        private TreeNode CreateIOSummaryNode(ScadaProjectSummary summary)
        {
            // I/O branch: an optional local variable count, tag totals by type, each I/O server
            // with its ports and devices, and a de-duplicated list of protocols and drivers
            // gathered from all devices.
            TreeNode ioSummary;
            ioSummary = new TreeNode("I/O Summary", 4, 4);

            // Local variables are listed only for 7.00 and above.
            if (this.product.IsV700OrHigher)
            {
                ioSummary.Nodes.Add(new TreeNode(string.Format("Local Variables: {0}", summary.IO.LocalVariableCount), 21, 21));
            }

            // The header shows the total tag count and StaticPointCount side by side.
            TreeNode tagNode = new TreeNode(string.Format("Variable Tags: {0} ({1} points)", summary.IO.Tags.TotalTagCount, summary.IO.StaticPointCount), 16, 16);
            tagNode.Nodes.Add(new TreeNode(string.Format("Digitals: {0}", summary.IO.Tags.DigitalTagCount), 11, 11));
            tagNode.Nodes.Add(new TreeNode(string.Format("Integers: {0}", summary.IO.Tags.IntegerTagCount), 11, 11));
            tagNode.Nodes.Add(new TreeNode(string.Format("Reals:    {0}", summary.IO.Tags.RealTagCount), 11, 11));
            tagNode.Nodes.Add(new TreeNode(string.Format("Strings:  {0}", summary.IO.Tags.StringTagCount), 11, 11));
            tagNode.Nodes.Add(new TreeNode(string.Format("Other:    {0}", summary.IO.Tags.OtherTagCount), 11, 11));

            ioSummary.Nodes.Add(tagNode);
            TreeNode ioServerNode;           
            ioServerNode = new TreeNode(string.Format("I/O Servers: {0}", summary.IO.IOServers.Count), 7, 7);
            // Collects distinct protocol and driver strings across every device of every port and
            // server in this summary; its count and contents become the last node.
            List<string> protocolAndDriverList = new List<string>();

            foreach (ScadaProjectSummary.IOServer ioServer in summary.IO.IOServers)
            {
                TreeNode ioServerInstanceNode;
                ioServerInstanceNode = new TreeNode(string.Format("{0} - {1} devices across {2} ports", ioServer.Name, ioServer.TotalIODevices, ioServer.Ports.Count), 6, 6); // io-server icon
                foreach (ScadaProjectSummary.Port port in ioServer.Ports)
                {
                    TreeNode portNode;
                    portNode = new TreeNode(port.Name, 4, 4);

                    foreach (ScadaProjectSummary.IODevice ioDevice in port.IODevices)
                    {
                        TreeNode ioDeviceNode;
                        ioDeviceNode = new TreeNode(ioDevice.SummaryText, 5, 5); // iodevice.png

                        // With a driver description the entry is "Protocol - Description",
                        // otherwise just the protocol, so one protocol seen with and without a
                        // description gives two entries; duplicates are dropped by exact,
                        // case-sensitive string comparison.
                        if (ioDevice.DriverDescription.Length > 0)
                        {
                            string protocolAndDriver = string.Format("{0} - {1}", ioDevice.Protocol, ioDevice.DriverDescription);
                            if (!protocolAndDriverList.Contains(protocolAndDriver))
                            {
                                protocolAndDriverList.Add(protocolAndDriver);   
                            }
                        }
                        else
                        {
                            if (!protocolAndDriverList.Contains(ioDevice.Protocol))
                            {
                                protocolAndDriverList.Add(ioDevice.Protocol);   
                            }
                        }

                        // Only primary devices get child nodes for redundancy and tags; all other
                        // devices appear as leaf nodes showing their summary text.
                        if (ioDevice.IsPrimary)
                        {                            
                            TreeNode redundantDevicesNode;
                            // The redundant node is added even when there are no standby devices,
                            // in which case it shows a count of 0 and has no children.
                            redundantDevicesNode = new TreeNode(string.Format("Redundant Devices: {0}", ioDevice.StandbyDevices.Count), 27, 27);

                            if (ioDevice.StandbyDevices.Count > 0)
                            {
                                foreach( ScadaProjectSummary.IODevice standby in ioDevice.StandbyDevices)
                                {
                                    redundantDevicesNode.Nodes.Add(new TreeNode(string.Format("{0} - defined on I/O Server {1}", standby.SummaryText, standby.IOServerName), 5, 5));
                                }                                
                            }

                            ioDeviceNode.Nodes.Add(redundantDevicesNode);
                            TreeNode deviceTagNode;
                            deviceTagNode = new TreeNode(string.Format("Variable Tags: {0}", ioDevice.Tags.TotalTagCount), 16, 16);

                            // The breakdown by tag type is shown only when the device has at least
                            // one tag.
                            if (ioDevice.Tags.TotalTagCount > 0)
                            {
                                deviceTagNode.Nodes.Add(new TreeNode(string.Format("Digitals: {0}", ioDevice.Tags.DigitalTagCount), 11, 11));
                                deviceTagNode.Nodes.Add(new TreeNode(string.Format("Integers: {0}", ioDevice.Tags.IntegerTagCount), 11, 11));
                                deviceTagNode.Nodes.Add(new TreeNode(string.Format("Reals:    {0}", ioDevice.Tags.RealTagCount), 11, 11));
                                deviceTagNode.Nodes.Add(new TreeNode(string.Format("Strings:  {0}", ioDevice.Tags.StringTagCount), 11, 11));
                                deviceTagNode.Nodes.Add(new TreeNode(string.Format("Other:    {0}", ioDevice.Tags.OtherTagCount), 11, 11));
                            }

                            ioDeviceNode.Nodes.Add(deviceTagNode);
                        }

                        portNode.Nodes.Add(ioDeviceNode);
                    }
                    ioServerInstanceNode.Nodes.Add(portNode);
                }

                ioServerNode.Nodes.Add(ioServerInstanceNode);
            }

            ioSummary.Nodes.Add(ioServerNode);


            // E.g. three devices using protocol P with driver D and one using protocol Q with no
            // description give "Protocols & Drivers: 2" with children "P - D" and "Q".
            TreeNode protocolsAndDriversNode = new TreeNode(string.Format("Protocols & Drivers: {0}", protocolAndDriverList.Count), 2, 2); // drivers.png
            foreach(string s in protocolAndDriverList)
            {
                protocolsAndDriversNode.Nodes.Add(new TreeNode(s, 23, 23)); // driver.png
            }
            ioSummary.Nodes.Add(protocolsAndDriversNode);

            return ioSummary;
        }

        /// <summary>
        /// Creates the trend summary node for the summary tree.
        /// </summary>
        /// <param name="summary">ScadaProjectSummary object.</param>
        /// <returns>tree node.</returns>
        private TreeNode CreateTrendSummaryNode(ScadaProjectSummary summary)
        {
            // Trend branch: periodic trend counts by period band, event trend counts, then an
            // average period converted to a readable unit and the minimum and maximum sample
            // rates.
            TreeNode trendSummary;
            trendSummary = new TreeNode("Trend Summary", 12, 12);

            TreeNode periodicTrendNode = new TreeNode(string.Format("Periodic Trends: {0}", summary.Trend.PeriodicTrendCount), 20, 20); // trend.png
            periodicTrendNode.Nodes.Add(new TreeNode(string.Format("Millisecond Trends (< 1s):  {0}", summary.Trend.MSTrendCount), 20, 20)); // trend.png
            periodicTrendNode.Nodes.Add(new TreeNode(string.Format("Second Trends      (< 60s): {0}", summary.Trend.SecTrendCount), 20, 20)); // trend.png
            periodicTrendNode.Nodes.Add(new TreeNode(string.Format("Minute Trends      (< 60m): {0}", summary.Trend.MinTrendCount), 20, 20)); // trend.png
            periodicTrendNode.Nodes.Add(new TreeNode(string.Format("Hourly Trends      (< 24h): {0}", summary.Trend.HourTrendCount), 20, 20)); // trend.png
            periodicTrendNode.Nodes.Add(new TreeNode(string.Format("Daily Trends       (< 7d):  {0}", summary.Trend.DayTrendCount), 20, 20)); // trend.png
            periodicTrendNode.Nodes.Add(new TreeNode(string.Format("Other Trends       (>= 7d): {0}", summary.Trend.OtherPeriodicTrendCount), 20, 20)); // trend.png
            trendSummary.Nodes.Add(periodicTrendNode);

            trendSummary.Nodes.Add(new TreeNode(string.Format("Event Trends: {0}", summary.Trend.EventTrendCount), 20, 20)); // trend.png
            trendSummary.Nodes.Add(new TreeNode(string.Format("Periodic Event Trends: {0}", summary.Trend.PeriodicEventTrendCount), 20, 20));

            // The average period in milliseconds is scaled to the largest unit it reaches: below
            // 1000 it stays in milliseconds, otherwise seconds, minutes, hours or days. For 90000
            // ms the value is not below 60000 but is below 3600000, so 90000 / 60000 gives 1.5
            // minute(s).
            string periodUnit = "milliseconds";
            double period = summary.Trend.AverageTrendPeriodMS;

            if (period >= 1000)
            {
                if (period < 60000)
                {
                    period = period / 1000;
                    periodUnit = "second(s)";
                }
                else if (period < 3600000)
                {
                    period = period / 60000;
                    periodUnit = "minute(s)";
                }
                else if (period < 86400000)
                {
                    period = period / 3600000;
                    periodUnit = "hour(s)";
                }
                else
                {
                    period = period / 86400000;
                    periodUnit = "day(s)";
                }
            }

            // The period is printed without a format, so an uneven result such as 100000 ms shows
            // many decimals (1.66666666666667 minute(s)); the two rates below are fixed to three
            // decimals.
            trendSummary.Nodes.Add(new TreeNode(string.Format("Average Trend Period: {0} {1}", period, periodUnit), 25, 25));
            trendSummary.Nodes.Add(new TreeNode(string.Format("Minimum Samples Per Second: {0:F3}", summary.Trend.MinSamplesPerSecond), 25, 25));
            trendSummary.Nodes.Add(new TreeNode(string.Format("Maximum Samples Per Second: {0:F3}", summary.Trend.MaxSamplesPerSecond), 25, 25));

            return trendSummary;
        }

        /// <summary>
        /// Creates the alarm summary node for the summary tree.
        /// </summary>
        /// <param name="summary">ScadaProjectSummary object.</param>
        /// <returns>tree node.</returns>
        private TreeNode CreateAlarmSummaryNode(ScadaProjectSummary summary)
        {
            // Alarm branch: one total node with a child per alarm type, all using alarm icon 22.
            TreeNode alarmSummary; 
            alarmSummary = new TreeNode("Alarm Summary", 15, 15);
                
            TreeNode alarmCountNode = new TreeNode(string.Format("Total Alarms: {0}", summary.Alarm.TotalAlarmCount), 24, 24); // totalalarms.png
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Digital Alarms:              {0}", summary.Alarm.DigitalAlarmCount), 22, 22)); // alarm.png
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Analog Alarms:               {0}", summary.Alarm.AnalogAlarmCount), 22, 22)); // alarm.png
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Advanced Alarms:             {0}", summary.Alarm.AdvAlarmCount), 22, 22)); // alarm.png
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Multi-Digital Alarms:        {0}", summary.Alarm.MultiDigAlarmCount), 22, 22)); // alarm.png
            // Shown below 7.30, as argana.dbf is read only there: 7.20 and 6.40 show this line,
            // while 7.30 and 8.10 hide it.
            if (product.ShortVersionDouble < 7.3)
            {
                alarmCountNode.Nodes.Add(new TreeNode(string.Format("Argyle Analog Alarms:        {0}", summary.Alarm.ArgyleAnaAlarmCount), 22, 22)); // alarm.png
            }
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Time Stamped Alarms:         {0}", summary.Alarm.TSAlarmCount), 22, 22)); // alarm.png
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Time Stamped Digital Alarms: {0}", summary.Alarm.TSDigAlarmCount), 22, 22)); // alarm.png
            alarmCountNode.Nodes.Add(new TreeNode(string.Format("Time Stamped Analog Alarms:  {0}", summary.Alarm.TSAnaAlarmCount), 22, 22)); // alarm.png
                
            alarmSummary.Nodes.Add(alarmCountNode);

            return alarmSummary;
        }

        /// <summary>
        /// Creates the report summary node for the summary tree.
        /// </summary>
        /// <param name="summary">ScadaProjectSummary object.</param>
        /// <returns>tree node.</returns>
        private TreeNode CreateReportSummaryNode(ScadaProjectSummary summary)
        {
            // Report branch holds only the total report count.
            TreeNode reportSummary;
            reportSummary = new TreeNode("Report Summary", 9, 9); // reports.png

            TreeNode reportCountNode = new TreeNode(string.Format("Total Reports: {0}", summary.Report.TotalReportCount), 18, 18); // report.png
            reportSummary.Nodes.Add(reportCountNode);
            return reportSummary;
        }

        /// <summary>
        /// Creates the mimic summary node for the summary tree.
        /// </summary>
        /// <param name="summary">ScadaProjectSummary object.</param>
        /// <returns>tree node.</returns>
        private TreeNode CreateMimicSummaryNode(ScadaProjectSummary summary)
        {
            // Mimic branch holds only the total page count.
            TreeNode mimicSummary;
            mimicSummary = new TreeNode("Mimic Summary", 8, 8); // mimics.png

            TreeNode pageCountNode = new TreeNode(string.Format("Total pages: {0}", summary.Mimic.PageCount), 19, 19); // pages.png
            mimicSummary.Nodes.Add(pageCountNode);
            return mimicSummary;
        }

        /// <summary>
        /// Exports the project properties and the contents of the summary tree to a rich text or plain text file.
        /// </summary>
        /// <param name="sender">Object that fired the event.</param>
        /// <param name="e">Event args object.</param>
        private void btnExportSummary_Click(object sender, EventArgs e)
        {
            // Default file name built from the project name, e.g. "Plant_Project_Summary";
            // SaveToFile can change both it and the chosen filter through the ref arguments.
            string fileName = string.Format("{0}_Project_Summary", project.Name);
            int chosenFilterIndex = 0;

            if (UserInterface.SaveToFile("Export project summary", "Rich Text Format (*.rtf)|*.rtf|Plain Text Format (*.txt)|*.txt", ref fileName, ref chosenFilterIndex) == DialogResult.OK)
            {
                // Filter index 1 is taken as the RTF entry, which is listed first in the filter
                // string; any other index writes plain text.
                bool isRichText = chosenFilterIndex == 1;

                if (isRichText)
                {
                    // The RTF export writes a header of the General tab values, then every root
                    // node with its subtree and icons.
                    RichTextBoxWithImages rtfToExport = new RichTextBoxWithImages();
                    rtfToExport.InsertTextAsRtf("Project Properties:\r\n===================\r\n");
                    rtfToExport.InsertTextAsRtf(string.Format("Name: {0}\r\n", txtName.Text));
                    // Backslashes in the path are doubled so the RTF text does not read them as
                    // control words.
                    rtfToExport.InsertTextAsRtf(string.Format("Directory: {0}\r\n", txtPath.Text.Replace(@"\", @"\\")));
                    rtfToExport.InsertTextAsRtf(string.Format("Description: {0}\r\n", txtDescription.Text));
                    rtfToExport.InsertTextAsRtf(string.Format("Version: {0}\r\n", txtVersion.Text));
                    rtfToExport.InsertTextAsRtf(string.Format("Timestamp: {0}\r\n", txtTimeStamp.Text));
                    rtfToExport.InsertTextAsRtf(string.Format("Compilation State: {0}\r\n", txtCompilationState.Text));
                    rtfToExport.InsertTextAsRtf(string.Format("Disk Consumption: {0}\r\n", txtDiskConsumption.Text));
                    rtfToExport.InsertTextAsRtf("\r\nProject Summary:\r\n================\r\n");
                    foreach (TreeNode n in projectSummaryTree.Nodes)
                    {
                        AppendNodeRichText(n, ref rtfToExport);
                    }

                    // The whole document is set to the tree's font before saving.
                    rtfToExport.SelectAll();
                    rtfToExport.SelectionFont = projectSummaryTree.Font;

                    rtfToExport.SaveFile(fileName, RichTextBoxStreamType.RichText);
                    rtfToExport.Dispose();

                    // The saved file is opened in WordPad, with its path quoted.
                    CodeUtilities.RunNonElevated("wordpad", string.Format("\"{0}\"", fileName), "");
                }
                else
                {
                    // Plain text holds only the tree, indented by depth, without the property
                    // header that the RTF export includes.
                    string textToExport = "";

                    foreach (TreeNode n in projectSummaryTree.Nodes)
                    {
                        AppendNodeText(n, ref textToExport);
                    }

                    // WriteAllText overwrites any existing file of the same name.
                    File.WriteAllText(fileName, textToExport);
                    CodeUtilities.RunNonElevated("notepad", fileName, "");
                }                
            }
        }

        /// <summary>
        /// Depth-first walk: each node's indented text goes on its own line, followed by its
        /// children in order, all appended to the shared string.
        /// </summary>
        private void AppendNodeText(TreeNode treeNode, ref string exportText)
        {
            exportText += GetSpacedNodeText(treeNode) + "\r\n";
            foreach (TreeNode n in treeNode.Nodes)
            {
                AppendNodeText(n, ref exportText);
            }
        }

        /// <summary>
        /// Same depth-first walk as AppendNodeText, but for RTF: indentation first, then the node's
        /// icon, then its text.
        /// </summary>
        private void AppendNodeRichText(TreeNode treeNode, ref RichTextBoxWithImages richTextBox)
        {
            // Removing the node text from the spaced text leaves only the indentation; e.g.
            // "Digitals: 3" at depth 2 becomes four spaces.
            richTextBox.InsertTextAsRtf(GetSpacedNodeText(treeNode).Replace(treeNode.Text, ""));
            // Nodes built from text alone, such as the failure or cancellation lines, keep image
            // index -1 and get no picture.
            if (treeNode.ImageIndex >= 0)
            {
                // Insert image
                richTextBox.InsertImage(projectSummaryTree.ImageList.Images[treeNode.ImageIndex]);
            }
            richTextBox.InsertTextAsRtf(string.Format(" {0} \r\n", treeNode.Text));

            foreach (TreeNode n in treeNode.Nodes)
            {
                AppendNodeRichText(n, ref richTextBox);
            }
        }

        /// <summary>
        /// Prefixes two spaces per level of depth: a root stays unchanged, and a grandchild gets
        /// four spaces.
        /// </summary>
        private string GetSpacedNodeText(TreeNode node)
        {
            string spacedNodeText = node.Text;
            for (int i = 0; i < NodeLevel(node); ++i)
            {
                spacedNodeText = spacedNodeText.Insert(0, "  ");
            }

            return spacedNodeText;
        }

        /// <summary>
        /// Counts ancestors by following Parent until it is null; a root returns 0 and its child
        /// returns 1.
        /// </summary>
        private int NodeLevel(TreeNode node)
        {
            int nodeLevel = 0;
            while ((node = node.Parent) != null)
            {
                ++nodeLevel;
            }
            return nodeLevel;
        }

        #endregion

        #region Control Events
        private void lblSummaryFieldGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic describing the summary fields, with this form as owner.
            UserInterface.ShowHelp(this, "summary_field_guide.htm");
        }

        /// <summary>
        /// On right-button release, remembers the node under the pointer and, if there is one,
        /// shows the menu there; the point goes from tree to screen to form coordinates because the
        /// menu is shown relative to the form.
        /// </summary>
        private void projectSummaryTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeView tv = (TreeView)sender;
                Point treeViewPoint = new Point(e.X, e.Y);
                clickNode = tv.GetNodeAt(treeViewPoint);
                
                if (clickNode != null)
                {
                    Point screenPoint = tv.PointToScreen(treeViewPoint);
                    Point formPoint = this.PointToClient(screenPoint);
                    summaryContextMenu.Show(this, formPoint);
                }
            }
        }

        /// <summary>
        /// Dispatch is by item Name, so these strings must match the names set on the menu items;
        /// any other item does nothing.
        /// </summary>
        private void summaryContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (clickNode != null)
            {
                switch(e.ClickedItem.Name) 
                {
                    case "expandAllMenuItem":
                        // BeginUpdate and EndUpdate hold off repainting while the subtree changes,
                        // and EnsureVisible scrolls the clicked node into view.
                        projectSummaryTree.BeginUpdate();
                        clickNode.ExpandAll();
                        clickNode.EnsureVisible();
                        projectSummaryTree.EndUpdate();
                        break;
                    case "collapseAllMenuItem":
                        projectSummaryTree.BeginUpdate();
                        // Unlike the expand case, this calls Collapse on the clicked node rather
                        // than a whole-subtree method.
                        clickNode.Collapse();
                        clickNode.EnsureVisible();
                        projectSummaryTree.EndUpdate();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// A right-button press selects the node under the pointer, so the node the menu acts on is
        /// also highlighted; pressing on empty space sets the selection to null.
        /// </summary>
        private void projectSummaryTree_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                TreeView tv = (TreeView)sender;
                tv.SelectedNode = tv.GetNodeAt(e.X, e.Y);
            }
        }
        #endregion
    }
}
