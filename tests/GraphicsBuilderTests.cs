/*
 * Packs a project of a product read from the installation named by EM_STANDIN. It then reads the
 * call log named by EM_STUB_LOG to check that Graphics Builder was hidden, queried, pointed at the
 * project, packed and closed, in that order.
 */
using System;
using System.Collections;
using System.IO;
using Xunit;

namespace Torleren.EnvironmentManager.Tests
{
    /// <summary>
    /// Packing through the Graphics Builder automation interface, on the stand-in installation's
    /// 7.30 (stubs/standin/layout) and the Graphics Builder stand-in (stubs/win32/ole32.c).
    /// </summary>
    public class GraphicsBuilderTests
    {
        [Fact]
        public void PackSelectsThenPacksTheProject()
        {
            string standin = Environment.GetEnvironmentVariable("EM_STANDIN");
            ScadaProduct product = new ScadaProduct(Path.Combine(standin, "v730/config/torleren.ini"));
            product.EnumerateProjects();
            ScadaProject example = product.GetProject("example");
            string log = Environment.GetEnvironmentVariable("EM_STUB_LOG");
            // Only log text written after this length belongs to this test.
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;

            ((IList)ProductManager.Instance.Products).Add(product);
            try
            {
                BackgroundWorkerEx worker = new BackgroundWorkerEx();
                worker.WorkerReportsProgress = true;
                example.Pack(false, worker);
            }
            finally
            {
                ((IList)ProductManager.Instance.Products).Remove(product);
            }

            string calls = File.ReadAllText(log).Substring((int)logLength);
            Assert.Contains("GraphicsBuilder Visible=false\nGraphicsBuilder ProjectSelected \nGraphicsBuilder ProjectSelect example\nGraphicsBuilder ProjectPackDatabase example\nGraphicsBuilder Quit\n", calls);
        }
    }
}
