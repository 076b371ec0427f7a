/*
 * NUnit tests that run Processing.ProjCreation on tab-separated reports written into a fresh
 * temporary folder, then check the files written there and the dialogs left open in
 * Application.OpenForms. Other tests call Coordinates, Calculation, Angles and Separator directly
 * on three fixed ECEF points. SetUp must run before each test to create the folder that Convert
 * and ProjCreation write into, and TearDown disposes every open dialog so that Shown never finds
 * one left over from an earlier test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace VM_to_TerraPhoto.Tests
{
    [TestFixture]
    public class ConversionTests
    {
        const string Header = "Session: 1\nPosition Stream: GPS\nLocal Coordinate System: WGS84\n";
        // lat 47.3, lon 10.5, h 1500 (zone 32 North); lat -33.9, lon 15.5, h 800 (zone 33 South); lat 52.0, lon -2.0, h 300 (zone 30 North)
        static readonly double[] North32 = { 4261675.835, 789854.929, 4665549.296 };
        static readonly double[] South33 = { 5107354.115, 1416394.651, -3537691.544 };
        static readonly double[] West30 = { 3932747.981, -137334.586, 5003039.749 };

        string folder;

        [SetUp]
        public void CreateFolder()
        {
            // The trailing separator is needed because paths are built by concatenating folder and
            // file name, and the summary dialog is expected to show this exact string.
            folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
        }

        [TearDown]
        public void CloseFormsAndFolder()
        {
            // The list is copied with ToList because disposing a form removes it from OpenForms,
            // which would break an enumeration still running over that collection.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Column layout: name, camera, X, Y, Z, six zero fields, the three OPK angles, six more
        /// zero fields, date, time, then the calibration fields, all joined with tabs.
        /// </summary>
        static string Row(string name, string camera, double[] xyz, string opk, string date, string time, string calibration)
        {
            return string.Join("\t", name, camera, Text(xyz[0]), Text(xyz[1]), Text(xyz[2]), "0\t0\t0\t0\t0\t0", opk, "0\t0\t0\t0\t0\t0", date, time, calibration) + "\n";
        }

        static Image ImageAt(double[] xyz, string date, string time)
        {
            return new Image { Name = "a", Camera = "0", Xecef = Text(xyz[0]), Yecef = Text(xyz[1]), Zecef = Text(xyz[2]), Omega = "0", Phi = "0", Kappa = "0", Date = date, Time = time };
        }

        static string Text(double value)
        {
            // The round-trip "R" format with the invariant culture writes a value that parses back
            // to exactly the same double in any thread culture.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        T Shown<T>() where T : Form
        {
            // Single throws when there are no dialogs of this type or more than one, so every call
            // also asserts that exactly one is open.
            return Application.OpenForms.OfType<T>().Single();
        }

        string[] Convert(string report)
        {
            File.WriteAllText(folder + "report.txt", report);
            new Processing().ProjCreation(folder + "report.txt", "jpg");
            // Names are sorted so the assertion on the file list does not depend on the order the
            // file system returns them in.
            return Directory.GetFiles(folder).Select(Path.GetFileName).Where(name => name != "report.txt").OrderBy(name => name).ToArray();
        }

        [Test]
        public void Convert_WritesCalibrationsImageListAndSummary()
        {
            string[] written = Convert(Header + "\nFrame ID\tCamera\tX\tY\tZ\n"
                + Row("img001", "0", North32, "1.5\t-2.0\t30.0", "2026-12-14", "10:00:00.500", "7000\t10000\t100.5\t0.01\t-0.02\t-0.000123\t0.0000045\t0\t0")
                + Row("img002", "1", North32, "0\t0\t0", "2026-12-14", "10:00:01", "7000\t10000\t101.25\t0.03\t0.04\t-0.0002\t0.000006\t0\t0")
                + "img003\t0\t1.0\n");
            Assert.AreEqual(new[] { "camera0.cal", "camera1.cal", "images.iml" }, written);

            string[] cal0 = File.ReadAllLines(folder + "camera0.cal");
            // The first two calibration fields (7000, 10000) are written in reverse order as the
            // image size.
            Assert.Contains("ImageSize= 10000 7000", cal0);
            // The principal point takes the fourth and fifth calibration fields, with the third
            // field (100.5) negated.
            Assert.Contains("PrincipalPoint(XoYoZo)= 0.01 -0.02 -100.5", cal0);
            double lensA3 = Number(cal0.Single(line => line.StartsWith("LensA3=")).Substring(7));
            // The coefficient is divided by the square of the third field: -0.000123 / 10100.25 is
            // about -1.218e-8.
            Assert.AreEqual(-0.000123 / (100.5 * 100.5), lensA3, 1e-14);
            Assert.Contains("PrincipalPoint(XoYoZo)= 0.03 0.04 -101.25", File.ReadAllLines(folder + "camera1.cal"));

            string[] iml = File.ReadAllLines(folder + "images.iml");
            Assert.AreEqual("[TerraPhoto image list v5]", iml[0]);
            // Time counts seconds from Sunday: one day (86400) plus 10 hours (36000) plus 0.5
            // gives 122400.5, so the first row's date is a Monday.
            Assert.AreEqual(new[] { "Image=img001.jpg", "Time=122400.5" }, iml.Skip(1).Take(2).ToArray());
            // Substring(4) strips a four-character key before the space-separated numbers.
            double[] xyz = iml[3].Substring(4).Split(' ').Select(Number).ToArray();
            Assert.AreEqual(613397.456, xyz[0], 0.01);
            Assert.AreEqual(5239593.904, xyz[1], 0.01);
            Assert.AreEqual(1500, xyz[2], 0.01);
            double[] hpr = new Angles().OPKToHPR(new[] { 1.5, -2.0, 30.0 }, North32);
            // The line holds the first, third and second OPKToHPR results, in that order.
            Assert.That(iml[4].Substring(4).Split(' ').Select(Number).ToArray(), Is.EqualTo(new[] { hpr[0], hpr[2], hpr[1] }).Within(1e-9));
            Assert.AreEqual("Camera=0", iml[5]);
            Assert.Contains("Image=img002.jpg", iml);
            // 17 lines: the header line plus the lines for only the two images that were imported.
            Assert.AreEqual(17, iml.Length);

            FinalMessage summary = Shown<FinalMessage>();
            Assert.AreEqual(folder, summary.Message2.Text);
            Assert.AreEqual("Coordinate System:  UTM32 North WGS84", summary.Message3.Text);
            Assert.AreEqual("2 images were imported", summary.Message4.Text);
            Assert.AreEqual("1 data lines were ignored", summary.Message5.Text);
        }

        [Test]
        public void Convert_MissingReport_ShowsFileDoesntExist()
        {
            new Processing().ProjCreation(folder + "missing.txt", "jpg");

            Assert.IsNotNull(Shown<FileDoesntExist>());
            Assert.IsEmpty(Directory.GetFiles(folder));
        }

        [Test]
        public void Convert_NotADetailedReport_ShowsUnrecognizedFormat()
        {
            string row = Row("img001", "0", North32, "0\t0\t0", "2026-12-14", "10:00:00", "1\t1\t1\t0\t0\t0\t0\t0\t0");
            // This header has "Position:" instead of "Position Stream:", so the report is rejected
            // and no output files are written.
            Assert.IsEmpty(Convert("Session: 1\nPosition: GPS\nLocal Coordinate System: WGS84\nFrame ID\n" + row));
            Assert.IsNotNull(Shown<UnrecognizedFormat>());
            // Disposing this dialog leaves Shown free to find the second one on its own.
            Shown<UnrecognizedFormat>().Dispose();

            // The header is valid here, but the report has no "Frame ID" header line.
            Assert.IsEmpty(Convert(Header + row));
            Assert.IsNotNull(Shown<UnrecognizedFormat>());
        }

        [Test]
        public void CoordSystem_NamesZoneAndHemisphere()
        {
            Coordinates coordinates = new Coordinates();

            // The second argument is the raw ECEF Z coordinate, which is negative only for
            // South33.
            Assert.AreEqual(new[] { "33", "South" }, coordinates.CoordSystem(coordinates.XyzToLlh(South33)[0], South33[2]));
            Assert.AreEqual(new[] { "30", "North" }, coordinates.CoordSystem(coordinates.XyzToLlh(West30)[0], West30[2]));
        }

        [Test]
        public void ImageParam_GivesUtmWestOfGreenwichAndSouthOfEquator()
        {
            Calculation calculation = new Calculation();

            // Only the X and Y fields are checked: after ImageParam they hold projected easting
            // and northing instead of ECEF values.
            Image west = calculation.ImageParam(ImageAt(West30, "2026-12-14", "10:00:00"), 0);
            Assert.AreEqual(568649.705, Number(west.Xecef), 0.01);
            Assert.AreEqual(5761510.317, Number(west.Yecef), 0.01);

            Image south = calculation.ImageParam(ImageAt(South33, "2026-12-14", "10:00:00"), 1);
            Assert.AreEqual(546228.176, Number(south.Xecef), 0.01);
            Assert.AreEqual(6248819.230, Number(south.Yecef), 0.01);
        }

        [Test]
        public void ImageParam_CountsGpsSecondsFromSunday()
        {
            Image sunday = new Calculation().ImageParam(ImageAt(North32, "2026-12-13", "10:00:00"), 0);

            // With a Sunday date, only the time of day counts: 10 hours gives 36000 seconds.
            Assert.AreEqual("36000", sunday.gpsTime);
        }

        [Test]
        public void OPKToHPR_TurnsHeadingByMeridianConvergence()
        {
            // 1.5 degrees east of zone 32's central meridian at latitude 47.3
            double convergence = Math.Atan(Math.Tan(1.5 * Math.PI / 180) * Math.Sin(47.3 * Math.PI / 180)) * 180 / Math.PI;
            Angles angles = new Angles();

            Assert.AreEqual(-(30 + convergence), angles.OPKToHPR(new[] { 0.0, 0.0, 30.0 }, North32)[0], 1e-6);
            // Omega goes straight to the second result, while the heading keeps only the negated
            // convergence.
            double[] tilted = angles.OPKToHPR(new[] { 2.0, 0.0, 0.0 }, North32);
            Assert.AreEqual(-convergence, tilted[0], 1e-6);
            Assert.AreEqual(2.0, tilted[1], 1e-6);
            Assert.AreEqual(0.0, tilted[2], 1e-6);
            // Phi appears unchanged as the third result.
            Assert.AreEqual(-3.0, angles.OPKToHPR(new[] { 0.0, -3.0, 0.0 }, North32)[2], 1e-6);
        }

        [Test]
        public void StrToDouble_ReadsCommaAndPointInAnyCulture()
        {
            CultureInfo original = Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (string culture in new[] { "en-US", "de-DE" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    // A new Separator is built after each culture switch, so each instance is
                    // created under the culture being tested.
                    Separator separator = new Separator();
                    Assert.AreEqual(12.5, separator.StrToDouble("12,5"), culture);
                    Assert.AreEqual(12.5, separator.StrToDouble("12.5"), culture);
                }
            }
            finally
            {
                // Restoring the culture stops it from leaking into later tests on the same thread.
                Thread.CurrentThread.CurrentCulture = original;
            }
        }
    }
}
