/*
 * Checks XmlTools by writing a nested LayerConfig to a temp file and reading it back, and checks
 * how reading a missing file fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Zallavo.Tests
{
    public class XmlToolsTests
    {
        [Fact]
        public void LayerConfigRoundTripsThroughASettingsFile()
        {
            // A GUID name keeps runs from sharing a file, and finally removes it even when an
            // assertion fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var config = new LayerConfig
            {
                datasrcs = new List<DataSrc> { new DataSrc { label = "规划", layertypes = new List<LayerType> {
                    new LayerType { label = "给水", layers = new List<Layer> { new Layer { label = "给水管线", layersrc = "db", layer = "给水管线", flag = "1" } } } } } }
            };
            try
            {
                XmlTools.SerializeToXml(file, config);
                // The label is written as an XML attribute rather than as an element.
                Assert.Contains("label=\"给水管线\"", File.ReadAllText(file));
                LayerConfig read = XmlTools.DeserializeFromXml<LayerConfig>(file);
                Assert.Equal("给水管线", read.datasrcs[0].layertypes[0].layers[0].layer);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void MissingSettingsFileIsReportedWithItsPath()
        {
            string file = Path.Combine(Path.GetTempPath(), "absent-" + Guid.NewGuid() + ".xml");
            // A missing file surfaces as ArgumentNullException, and its message includes the path.
            var e = Assert.Throws<ArgumentNullException>(() => XmlTools.DeserializeFromXml<LayerConfig>(file));
            Assert.Contains(file, e.Message);
        }
    }
}
