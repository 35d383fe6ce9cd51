using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    public class ProjectTests : IDisposable
    {
        // Lower case, as DBFFile lowers the whole path before using it.
        private readonly string folder = Path.Combine(Path.GetTempPath(), "project" + Guid.NewGuid().ToString("N"));
        private readonly ScadaProduct product = new ScadaProduct();

        public ProjectTests()
        {
            Directory.CreateDirectory(folder);
            product.Version = "7.20.1234.000";
            ((IList)ProductManager.Instance.Products).Add(product);
        }

        public void Dispose()
        {
            ((IList)ProductManager.Instance.Products).Remove(product);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A project whose units.dbf holds one device on a field port.
        /// </summary>
        private ScadaProject Project(string name)
        {
            ScadaProject project = new ScadaProject(name, Path.Combine(folder, name));
            Directory.CreateDirectory(project.Directory);
            product.Projects.Add(project);
            DataTable units = new DataTable();
            foreach (string column in new[] { "NAME", "PORT", "COMMENT", "MEMORY", "PERSIST" })
            {
                units.Columns.Add(column, typeof(string)).MaxLength = 32;
            }
            units.Rows.Add("PLC1", "Port1", "Pump station", "FALSE", "FALSE");
            Assert.True(DBFFile.TryAndWrite(units, Path.Combine(project.Directory, "units.dbf")));
            return project;
        }

        [Fact]
        public void RestoreAfterAnIncludedProjectWasConvertedTwiceGivesBackItsOriginalPort()
        {
            ScadaProject plant = Project("plant");
            ScadaProject common = Project("common");
            plant.IncludedProjects.Add("common");

            // The included project on its own first, then again with the project that includes it.
            Assert.Equal(1, common.ConvertIO(true));
            Assert.Equal(2, plant.ConvertIO(true));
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
            common.IncludedProjects.Add("plant");

            Assert.Equal(2, plant.ConvertIO(true));
            Assert.Equal(2, plant.ConvertIO(false));

            DataTable reports = new DataTable();
            reports.Columns.Add("NAME", typeof(string)).MaxLength = 16;
            reports.Rows.Add("R1");
            foreach (ScadaProject project in new[] { plant, common })
            {
                File.Delete(Path.Combine(project.Directory, "units.dbf"));
                Assert.True(DBFFile.TryAndWrite(reports, Path.Combine(project.Directory, "reports.dbf")));
            }
            BackgroundWorkerEx worker = new BackgroundWorkerEx();
            worker.WorkerReportsProgress = true;
            plant.Summarise(null, new DoWorkEventArgs(new object[] { worker }));
            Assert.Equal(2, plant.SummaryRecursive.Report.TotalReportCount);
        }
    }
}
