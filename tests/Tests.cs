/*
 * xUnit tests check that MathFunctions squares and cubes stay exact at the largest inputs whose
 * results still fit in an int, and how SerialPictureBox loads and browses numbered picture series.
 * Each drawn bitmap's width encodes its place in the folder, so the displayed width tells which
 * file is showing.
 */
using System.Drawing;
using System.IO;
using SerialBox_1;
using Xunit;

public class MathFunctionsTests
{
    [Fact]
    public void SquareFitsUpTo46340()
    {
        Assert.Equal(9, MathFunctions.Lib_sqr(-3));
        // 46340 squared is the largest square below int.MaxValue (2147483647).
        Assert.Equal(2147395600, MathFunctions.Lib_sqr(46340));
    }

    [Fact]
    public void CubeKeepsSignAndFitsUpTo1290()
    {
        Assert.Equal(-27, MathFunctions.Lib_qube(-3));
        // 1290 cubed fits, while 1291 cubed (2151685171) would overflow an int.
        Assert.Equal(2146689000, MathFunctions.Lib_qube(1290));
    }
}

public class SerialPictureBoxTests
{
    // Draws the named pictures into a new folder, 200, 400, 600, ... pixels wide and 100 high.
    static string Draw(params string[] names)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        for (int i = 0; i < names.Length; i++)
            using (var b = new Bitmap(200 * (i + 1), 100)) b.Save(Path.Combine(dir, names[i]));
        return dir;
    }

    readonly SerialPictureBox box = new SerialPictureBox();

    void Shows(int width) => Assert.Equal(width, box.Image.Width);

    [Fact]
    public void LoadTakesPaddedSeriesFromTheGivenNumberSkippingGaps()
    {
        // Widths are 200, 400, 600, 800 and 1000, so Next must step 05, 06, 08, 10 across the
        // missing 07 and 09.
        string dir = Draw("pic04.png", "pic05.png", "pic06.png", "pic08.png", "pic10.png");
        box.Load(Path.Combine(dir, "pic05.png"));
        Shows(400);
        foreach (int width in new[] { 600, 800, 1000 })
        {
            box.Next();
            Shows(width);
        }
    }

    [Fact]
    public void LoadTakesUnpaddedSeriesOrOnePictureAndReplacesThePrevious()
    {
        string dir = Draw("img5.png", "img7.png", "img12.png", "cover.png");
        box.Load(Path.Combine(dir, "img5.png"));
        box.Next();
        Shows(400);
        box.Last();
        Shows(600);

        // cover.png has no number, so it loads alone at 800 wide and First stays on it.
        box.Load(Path.Combine(dir, "cover.png"));
        Shows(800);
        box.First();
        Shows(800);
    }

    [Fact]
    public void BrowsingStopsAtBothEndsAndIgnoresPositionsOutside()
    {
        // Browsing before any load must not throw.
        box.First();
        box.Last();
        box.Load(Path.Combine(Draw("a1.png", "a2.png", "a3.png"), "a1.png"));
        box.Prev();
        Shows(200);
        box.Last();
        box.Next();
        Shows(600);
        box.First();
        Shows(200);
        box.ToActivPos(1);
        Shows(400);
        // Only positions 0 to 2 exist, so both calls leave position 1 (400 wide).
        box.ToActivPos(-1);
        box.ToActivPos(3);
        Shows(400);
    }

    [Fact]
    public void SetSizeScalesTheControlAndIgnoresScalesOutside()
    {
        box.Load(Path.Combine(Draw("s1.png", "s2.png"), "s1.png"));
        box.SetSize(1.5);
        Assert.Equal(new Size(300, 150), box.Size);
        box.SetSize(20);
        box.SetSize(0.05);
        Assert.Equal(new Size(300, 150), box.Size);
        box.Next();
        // The 1.5 scale persists: s2 is 400 by 100, giving 600 by 150.
        Assert.Equal(new Size(600, 150), box.Size);
    }
}
