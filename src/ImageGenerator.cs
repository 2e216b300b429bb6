/*
 * Draws a 300-pixel square bitmap in memory, decorates it and writes it to the given path, with
 * MakeBg handing the caption and path to one of the GenerateImage methods. Each GenerateImage
 * method owns its Bitmap and Graphics, paints a background, picks a decoration by taking the first
 * element of a shuffled list of case numbers, and passes the shared Graphics to private Draw
 * helpers that paint in place. DrawCenteredText runs last in every generator, so the caption sits
 * on top of the decoration. The helpers share no state but the ImageSize constant, and several use
 * literal coordinates such as 150 and 290 that only line up while the image is 300 pixels square.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;

using System.Drawing;
using static CashMaker.CustomControls.ThisExtension;

/// <summary>
/// Each public GenerateImage call is self-contained: it creates, draws, saves and disposes its own
/// bitmap, so calls share nothing and can be made in any order.
/// </summary>
public class ImageGenerator
{
    /// <summary>
    /// Width and height of every image in pixels. Literal coordinates further down (150 for the
    /// centre, 290 for an inset of 10) are written for this value of 300 and do not follow it if it
    /// changes.
    /// </summary>
    private const int ImageSize = 300;

    /// <summary>
    /// Fills a list with 180 through 254 (the loop stops before 255) and takes element 0 after each
    /// of three Shuffle calls, so every channel lands in that light band and two channels may share
    /// a value.
    /// </summary>
    private Color GetRandomColor()
    {
        List<int> channelValues = new();
        int r, g, b;
        for (int i = 180; i < 255; i++) channelValues.Add(i);
        channelValues.Shuffle();
        r = channelValues[0];
        channelValues.Shuffle();
        g = channelValues[0];
        channelValues.Shuffle();
        b = channelValues[0];
        // The second and third picks are passed to the green and blue slots in swapped order;
        // since both come from the same range the colour is still light.
        return Color.FromArgb(r, b, g); // 연한 파스텔 색상 반환
    }
    

    /// <summary>
    /// Inverts each channel and forces full opacity. Backgrounds from GetRandomColor have channels
    /// of 180 to 254, so the result always has channels of 1 to 75, a dark colour; for example
    /// (200, 230, 190) gives (55, 25, 65).
    /// </summary>
    private Color GetContrastingColor(Color backgroundColor)
    {
        return Color.FromArgb(255, 255 - backgroundColor.R, 255 - backgroundColor.G, 255 - backgroundColor.B);
    }

    public void MakeBg(string Text,string Path)
    {
        // Whichever value lands first after Shuffle selects the generator that draws and saves the
        // file.
        List<int> shuffledNumbers = new() { 0, 1, 2, 3, 4 };
        shuffledNumbers.Shuffle();

        switch (shuffledNumbers[0])
        {
            case 0:
                GenerateImage1(Text, Path);
                break;
            case 1:
                GenerateImage2(Text, Path);
                break;
            case 2:
                GenerateImage3(Text, Path);
                break;
            case 3:
                GenerateImage4(Text, Path);
                break;
            case 4:
                GenerateImage5(Text, Path);
                break;
        }
    }


    /// <summary>
    /// Paints a two-colour linear gradient, one of four frame styles in the colour opposite to the
    /// gradient's average, then the caption in that same colour, and saves to Path.
    /// </summary>
    public void GenerateImage1(string text,string Path)
    {
        Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            // 랜덤 색상 선택
            Color startColor = GetRandomColor();
            // Drawn independently of startColor, so the two ends can match and give a flat fill.
            Color endColor = GetRandomColor();

            // 랜덤 그라디언트 방향 설정
            List<int> shuffledFormat = new() { 0,1,2,3};
            shuffledFormat.Shuffle();
            Point startPoint, endPoint;

            // Picks the gradient axis: top to bottom, left to right, top-left to bottom-right, or
            // top-right to bottom-left.
            switch (shuffledFormat[0])
            {
                case 0: startPoint = new Point(0, 0); endPoint = new Point(0, ImageSize); break;
                case 1: startPoint = new Point(0, 0); endPoint = new Point(ImageSize, 0); break;
                case 2: startPoint = new Point(0, 0); endPoint = new Point(ImageSize, ImageSize); break;
                default: startPoint = new Point(ImageSize, 0); endPoint = new Point(0, ImageSize); break;
            }

            // 배경에 그라디언트 효과 적용
            using (LinearGradientBrush brush = new LinearGradientBrush(startPoint, endPoint, startColor, endColor))
            {
                List<int> blendTypes = new() { 0, 1, 2 };
                blendTypes.Shuffle();
                // Three variants: a plain two-colour blend, a three-stop blend through a random
                // middle colour, or TileFlipXY wrapping of the same brush.
                switch (blendTypes[0])
                {
                    case 0: break;
                    case 1:
                        Color middleColor = GetRandomColor();
                        // GDI+ requires Colors and Positions to have the same length with
                        // positions starting at 0 and ending at 1, so adding a stop means adding
                        // to both arrays.
                        brush.InterpolationColors = new ColorBlend
                         {
                             Colors = new Color[] { startColor, middleColor, endColor },
                             Positions = new float[] { 0.0f, 0.5f, 1.0f }
                         };
                        break;
                    case 2: brush.WrapMode = WrapMode.TileFlipXY; break;
                }

                
                // Covers the whole square, so the gradient is the background and nothing earlier
                // remains visible.
                g.FillRectangle(brush, 0, 0, ImageSize, ImageSize);
            }

            // 패턴 선택
            List<int> randomnum = new() { 0, 1, 2, 3 };
            randomnum.Shuffle();
            int randomNum = randomnum[0];

            // 복사된 배경색과 대비되는 색상 계산
            Color brushColor = GetContrastingColor((startColor.R + endColor.R) / 2, (startColor.G + endColor.G) / 2, (startColor.B + endColor.B) / 2); // 배경색과 대비되는 색상
            // Frame widths of 15 to 19 pixels, one of which is taken after Shuffle.
            List<int> frameWidths = new();
            for (int i = 15; i < 20; i++) frameWidths.Add(i);
            frameWidths.Shuffle();
            switch (randomNum)
            {
                case 0:
                    using (Pen pen = new Pen(brushColor, frameWidths[0]))
                    {
                        // The pen is centred on the path, so roughly half of the stroke at the 0
                        // and 299 edges falls outside the bitmap and is clipped, leaving a frame
                        // about half as thick as the pen.
                        g.DrawRectangle(pen, 0, 0, ImageSize-1, ImageSize-1);
                    }
                    break;
                case 1:
                    using (Pen pen = new Pen(brushColor, frameWidths[0]))
                    using (GraphicsPath path = GetRoundedRectangle(new Rectangle(0, 0, ImageSize - 1, ImageSize - 1), radius:30))
                    {
                        // Same edge rectangle as case 0 but with corners bent through a 30-pixel
                        // arc box from GetRoundedRectangle.
                        g.DrawPath(pen, path);
                    }
                    break;
                case 2:
                    using (Pen pen = new Pen(brushColor, frameWidths[0]))
                    {
                        pen.DashStyle = DashStyle.Dash; // 파선 스타일
                        g.DrawRectangle(pen, 0, 0, ImageSize - 1, ImageSize - 1);
                    }
                    break;
                case 3:
                    using (Pen pen = new Pen(brushColor, frameWidths[0]))
                    using (Pen innerPen = new Pen(GetRandomColor(), frameWidths[0]))
                    {
                        g.DrawRectangle(pen, 0, 0, ImageSize - 1, ImageSize - 1);
                        // Inner frame inset 10 pixels on every side: it starts at 10 and is
                        // ImageSize - 21 wide, so its far edge is at 289, ten pixels in from 299.
                        g.DrawRectangle(innerPen, 10, 10, ImageSize - 21, ImageSize - 21);
                    }
                    break;
            }

            // The caption uses the same contrasting colour as the frame.
            DrawCenteredText(g, text, brushColor);
        }
        // Saved only after the using block has disposed the Graphics, so all drawing is complete
        // before the file is written.
        bitmap.Save(Path);
        bitmap.Dispose();
    }


    private Color GetContrastingColor(int r, int g, int b)
    {
        return Color.FromArgb(255, 255 - r, 255 - g, 255 - b);
    }



    /// <summary>
    /// Builds a closed outline from four quarter arcs, one per corner, joined by the straight edges
    /// that AddArc and CloseFigure add between them. Each arc's box is radius by radius, so a
    /// corner bends through a circle of diameter radius, not a radius of radius.
    /// </summary>
    private GraphicsPath GetRoundedRectangle(Rectangle bounds, int radius)
    {
        GraphicsPath path = new GraphicsPath();
        path.AddArc(bounds.X, bounds.Y, radius, radius, 180, 90);
        path.AddArc(bounds.Right - radius, bounds.Y, radius, radius, 270, 90);
        path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0, 90);
        path.AddArc(bounds.X, bounds.Bottom - radius, radius, radius, 90, 90);
        path.CloseFigure();
        return path;
    }



    /// <summary>
    /// Clears to one light colour, draws one of four top-and-bottom border styles in its inverse,
    /// and chooses black or white caption text by the background's brightness.
    /// </summary>
    public void GenerateImage2(string text, string Path)
    {
        Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            Color bgColor = GetRandomColor();
            g.Clear(bgColor);

            Color brushColor = GetContrastingColor(bgColor);
            List<int> patternTypes = new() { 0, 1, 2, 3 };
            patternTypes.Shuffle();

            int patternType = patternTypes[0];
            List<int> randomInt = new();
            // Border heights of 15 to 34 pixels; the helpers below use this as band thickness or
            // pen width.
            for (int i = 15; i < 35; i++) randomInt.Add(i);
            randomInt.Shuffle();
            int borderHeight = randomInt[0];

            switch (patternType)
            {
                case 0:
                    // 스트라이프 보더
                    using (LinearGradientBrush borderBrush = new LinearGradientBrush(new Point(0, 0), new Point(ImageSize, 0),
                        brushColor, GetRandomColor()))
                    {
                        // The same horizontal gradient brush fills a band at the top and an equal
                        // band flush with the bottom edge.
                        g.FillRectangle(borderBrush, 0, 0, ImageSize, borderHeight); // 위쪽 보더
                        g.FillRectangle(borderBrush, 0, ImageSize - borderHeight, ImageSize, borderHeight); // 아래쪽 보더
                    }
                    break;

                case 1:
                    // 물결 모양 보더
                    DrawWavyBorder(g, brushColor, borderHeight);
                    break;

                case 2:
                    // 점 무늬 보더
                    DrawDottedBorder(g, brushColor, borderHeight);
                    break;

                case 3:
                    // 이중 색 보더
                    DrawDualColorBorder(g, brushColor, borderHeight);
                    break;
            }

            // Black on backgrounds whose luma exceeds 186, otherwise white; see IsLightColor.
            Color textColor = IsLightColor(bgColor) ? Color.Black : Color.White;
            DrawCenteredText(g, text, textColor);
        }
        bitmap.Save(Path);
        bitmap.Dispose();
    }



    /// <summary>
    /// Draws a row of three-point curves every 20 pixels along the top and bottom, each dipping to
    /// the edge at its middle point, with a pen as thick as the border height.
    /// </summary>
    private void DrawWavyBorder(Graphics g, Color color, int height)
    {
        using (Pen pen = new Pen(color, height))
        {
            pen.DashStyle = DashStyle.Custom;
            // Custom dash lengths are multiples of the pen width, so this alternates a dash and a
            // gap each half the pen width long.
            pen.DashPattern = new float[] { 0.5f, 0.5f };

            // 상단 물결 모양 보더
            for (int x = 0; x < ImageSize; x += 20)
            {
                // Each curve starts at half the height, touches y = 0 ten pixels later and
                // returns, so the wave's outer half runs off the image.
                g.DrawCurve(pen, new[] { new Point(x, height / 2), new Point(x + 10, 0), new Point(x + 20, height / 2) });
            }

            // 하단 물결 모양 보더
            for (int x = 0; x < ImageSize; x += 20)
            {
                g.DrawCurve(pen, new[] { new Point(x, ImageSize - height / 2), new Point(x + 10, ImageSize), new Point(x + 20, ImageSize - height / 2) });
            }
        }
    }
    /// <summary>
    /// Draws a row of filled circles across the top and bottom bands, centred vertically in each
    /// band.
    /// </summary>
    private void DrawDottedBorder(Graphics g, Color color, int height)
    {
        using (SolidBrush brush = new SolidBrush(color))
        {
            // With height 20, dotSize is 10 and spacing 20, so dots start at x = 10, 30, up to
            // 270, fourteen per row; integer division drops the remainder for odd heights.
            int dotSize = height / 2;

            // 점선 추가
            int spacing = dotSize * 2;

            // 위쪽 보더
            for (int x = dotSize; x < ImageSize - dotSize; x += spacing)
            {
                // The top dot row sits between y = height/2 - dotSize/2 and that value plus
                // dotSize; for height 20 that is 5 to 15.
                g.FillEllipse(brush, x, height / 2 - dotSize / 2, dotSize, dotSize);
            }

            // 아래쪽 보더
            for (int x = dotSize; x < ImageSize - dotSize; x += spacing)
            {
                g.FillEllipse(brush, x, ImageSize - height / 2 - dotSize / 2, dotSize, dotSize);
            }
        }
    }

    /// <summary>
    /// Fills square blocks of side height every 2 * height along the top, and the bottom row starts
    /// one block later, so top and bottom alternate.
    /// </summary>
    private void DrawCheckeredBorder(Graphics g, Color color, int height)
    {
        using (SolidBrush brush = new SolidBrush(color))
        {
            int blockSize = height;
            // 위쪽 보더
            for (int x = 0; x < ImageSize; x += blockSize * 2)
            {
                g.FillRectangle(brush, x, 0, blockSize, height);
            }

            // 아래쪽 보더
            for (int x = blockSize; x < ImageSize; x += blockSize * 2)
            {
                g.FillRectangle(brush, x, ImageSize - height, blockSize, height);
            }
        }
    }

    /// <summary>
    /// Fills a full band of color1 at top and bottom, then overlays a second random colour on one
    /// third of each band.
    /// </summary>
    private void DrawDualColorBorder(Graphics g, Color color1, int height)
    {
        Color color2 = GetRandomColor();
        // For height 30 this is 10, so the top band is 0 to 30 with the second colour on 20 to 30,
        // its inner edge, and the bottom band is 270 to 300 with the second colour on 290 to 300,
        // its outer edge.
        int partHeight = height / 3;

        using (SolidBrush brush1 = new SolidBrush(color1))
        using (SolidBrush brush2 = new SolidBrush(color2))
        {
            // 위쪽 보더
            g.FillRectangle(brush1, 0, 0, ImageSize, height);
            g.FillRectangle(brush2, 0, height - partHeight, ImageSize, partHeight);

            // 아래쪽 보더
            g.FillRectangle(brush1, 0, ImageSize - height, ImageSize, height);
            g.FillRectangle(brush2, 0, ImageSize - partHeight, ImageSize, partHeight);
        }
    }

    /// <summary>
    /// Builds polylines whose points step 10 pixels across and alternate between the edge and
    /// height pixels in, one along the top and one along the bottom.
    /// </summary>
    private void DrawZigzagBorder(Graphics g, Color color, int height)
    {
        using (Pen pen = new Pen(color, 2))
        {
            Point[] zigzagTop = new Point[32];
            for (int i = 0; i <= 30; i++)
            {
                // Even indexes sit on y = 0 and odd ones at y = height, so i = 0, 1, 2 gives (0,
                // 0), (10, height), (20, 0).
                zigzagTop[i] = new Point(i * 10, (i % 2 == 0) ? 0 : height);
            }
            g.DrawLines(pen, zigzagTop);

            Point[] zigzagBottom = new Point[32];
            for (int i = 0; i <= 30; i++)
            {
                zigzagBottom[i] = new Point(i * 10, ImageSize - ((i % 2 == 0) ? height : 0));
            }
            g.DrawLines(pen, zigzagBottom);
        }
    }

    /// <summary>
    /// Clears to one light colour and draws one of six corner ornaments in its inverse, using one
    /// random size for all four corners, then the caption in the same inverse colour.
    /// </summary>
    public void GenerateImage3(string text,string Path)
    {
        Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            Color bgColor = GetRandomColor();
            g.Clear(bgColor);
            Color brushColor = GetContrastingColor(bgColor); // 배경색과 대비되는 색상

            List<int> patternTypes = new() { 0, 1, 2, 3, 4, 5 };
            patternTypes.Shuffle();
            List<int> randomInt = new();
            // Corner sizes of 20 to 49 pixels, shared by all four corners of the chosen ornament.
            for(int i = 20; i < 50; i++) randomInt.Add(i);
            randomInt.Shuffle();
            int patternType = patternTypes[0];
            switch (patternType)
            {
                case 0: // 곡선 모서리
                    DrawCurvedCorners(g, brushColor, randomInt[0]);
                    break;
                case 1: // 이중선 모서리
                    DrawDoubleLineCorners(g, brushColor, randomInt[0]);
                    break;
                case 2: // 점선 모서리
                    DrawDottedCorners(g, brushColor, randomInt[0]);
                    break;
                case 3: // 삼각형 모서리
                    DrawTriangleCorners(g, brushColor, randomInt[0]);
                    break;
                case 4: // 원형 모서리
                    DrawCircleCorners(g, brushColor, randomInt[0]);
                    break;
                case 5: // 지그재그 모서리
                    DrawZigzagCorners(g, brushColor, randomInt[0]);
                    break;
            }

            DrawCenteredText(g, text, brushColor);
        }
        bitmap.Save(Path);
        bitmap.Dispose();
    }

    /// <summary>
    /// Each arc's box is inset 10 pixels and is size wide; start angles 180, 270, 90 and 0 pick the
    /// quarter of the circle that faces that corner, so each arc curls around its corner.
    /// </summary>
    private void DrawCurvedCorners(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 2))
        {
            g.DrawArc(pen, 10, 10, size, size, 180, 90);
            g.DrawArc(pen, ImageSize - size - 10, 10, size, size, 270, 90);
            g.DrawArc(pen, 10, ImageSize - size - 10, size, size, 90, 90);
            g.DrawArc(pen, ImageSize - size - 10, ImageSize - size - 10, size, size, 0, 90);
        }
    }

    private void DrawDoubleLineCorners(Graphics g, Color color, int size)
    {
        using (Pen mainPen = new Pen(color, 2))
        {
            // Gap in pixels between the two L shapes, both along the edges and in their arm
            // lengths.
            int secondLineOffset = 5; // 이중선 간격
            DrawBasicCorners(g, mainPen, size, 10);
            // The inner L starts 5 pixels further in and has arms 10 shorter; for size 30 the
            // outer arms run from 10 to 40 and the inner ones from 15 to 35.
            DrawBasicCorners(g, mainPen, size - secondLineOffset * 2, 10 + secondLineOffset);
        }
    }

    /// <summary>
    /// Places 4-pixel dots every 8 pixels along both arms of each corner, from the corner out to
    /// size pixels.
    /// </summary>
    private void DrawDottedCorners(Graphics g, Color color, int size)
    {
        using (SolidBrush brush = new SolidBrush(color))
        {
            int dotSize = 4; // 점 크기
            int spacing = dotSize * 2; // 점선 간격 (점 크기에 비례)

            // With size 20 the offsets are 0, 8 and 16, three dots per arm; the dot at offset 0 is
            // shared by both arms of a corner and drawn twice.
            for (int offset = 0; offset <= size; offset += spacing)
            {
                g.FillEllipse(brush, 10, 10 + offset, dotSize, dotSize); // Top-left
                g.FillEllipse(brush, 10 + offset, 10, dotSize, dotSize);
                // The literal 290 is ImageSize - 10 for a 300-pixel image; dots are placed by
                // their top-left point, so those on the right and bottom reach 294.
                g.FillEllipse(brush, 290, 10 + offset, dotSize, dotSize); // Top-right
                g.FillEllipse(brush, 290 - offset, 10, dotSize, dotSize);
                g.FillEllipse(brush, 10, 290 - offset, dotSize, dotSize); // Bottom-left
                g.FillEllipse(brush, 10 + offset, 290, dotSize, dotSize);
                g.FillEllipse(brush, 290, 290 - offset, dotSize, dotSize); // Bottom-right
                g.FillEllipse(brush, 290 - offset, 290, dotSize, dotSize);
            }
        }
    }


    /// <summary>
    /// Fills a right triangle in each corner, inset 10 pixels, with both legs size long along the
    /// two edges; 290 stands for ImageSize - 10.
    /// </summary>
    private void DrawTriangleCorners(Graphics g, Color color, int size)
    {
        using (SolidBrush brush = new SolidBrush(color))
        {
            g.FillPolygon(brush, new Point[] { new Point(10, 10), new Point(10 + size, 10), new Point(10, 10 + size) });
            g.FillPolygon(brush, new Point[] { new Point(290, 10), new Point(290 - size, 10), new Point(290, 10 + size) });
            g.FillPolygon(brush, new Point[] { new Point(10, 290), new Point(10 + size, 290), new Point(10, 290 - size) });
            g.FillPolygon(brush, new Point[] { new Point(290, 290), new Point(290 - size, 290), new Point(290, 290 - size) });
        }
    }

    /// <summary>
    /// Outlines a circle of diameter size in each corner, its bounding box inset 10 pixels from
    /// both edges.
    /// </summary>
    private void DrawCircleCorners(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 2))
        {
            g.DrawEllipse(pen, 10, 10, size, size);
            g.DrawEllipse(pen, ImageSize - size - 10, 10, size, size);
            g.DrawEllipse(pen, 10, ImageSize - size - 10, size, size);
            g.DrawEllipse(pen, ImageSize - size - 10, ImageSize - size - 10, size, size);
        }
    }

    /// <summary>
    /// Draws a zigzag from each corner inset 10 pixels, running along the top or bottom edge toward
    /// the middle; CreateZigzagPoints supplies the five points for each corner.
    /// </summary>
    private void DrawZigzagCorners(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 2))
        {
            int zigzagSize = size / 4; // 지그재그 간격

            for (int i = 0; i < 4; i++) // 네 모서리 처리
            {
                Point start = new Point();
                Point[] zigzagPoints = new Point[5];

                switch (i)
                {
                    case 0: // 왼쪽 상단 모서리
                        start = new Point(10, 10);
                        zigzagPoints = CreateZigzagPoints(start, size, true, true);
                        break;
                    case 1: // 오른쪽 상단 모서리
                        start = new Point(ImageSize - 10, 10);
                        zigzagPoints = CreateZigzagPoints(start, size, false, true);
                        break;
                    case 2: // 왼쪽 하단 모서리
                        start = new Point(10, ImageSize - 10);
                        zigzagPoints = CreateZigzagPoints(start, size, true, false);
                        break;
                    case 3: // 오른쪽 하단 모서리
                        start = new Point(ImageSize - 10, ImageSize - 10);
                        zigzagPoints = CreateZigzagPoints(start, size, false, false);
                        break;
                }

                // Drawn once per corner inside the loop, so the four zigzags share the one pen.
                g.DrawLines(pen, zigzagPoints);
            }
        }
    }



    /// <summary>
    /// Returns five points stepping size/4 pixels horizontally away from start, with points 1 and 3
    /// pushed size/4 toward the image's interior and the others on start's row. For the top-left
    /// corner with size 40 the result is (10, 10), (20, 20), (30, 10), (40, 20), (50, 10).
    /// </summary>
    private Point[] CreateZigzagPoints(Point start, int size, bool isLeft, bool isTop)
    {
        int zigzagSize = size / 4; // 지그재그 간격
        Point[] points = new Point[5];

        if (isLeft) // 왼쪽 모서리
        {
            points[0] = start;
            // isTop moves the teeth downward, away from the top edge; bottom corners move them
            // upward, so teeth always point into the picture.
            points[1] = new Point(start.X + zigzagSize, start.Y + (isTop ? zigzagSize : -zigzagSize));
            points[2] = new Point(start.X + zigzagSize * 2, start.Y);
            points[3] = new Point(start.X + zigzagSize * 3, start.Y + (isTop ? zigzagSize : -zigzagSize));
            points[4] = new Point(start.X + size, start.Y);
        }
        else // 오른쪽 모서리
        {
            points[0] = start;
            points[1] = new Point(start.X - zigzagSize, start.Y + (isTop ? zigzagSize : -zigzagSize));
            points[2] = new Point(start.X - zigzagSize * 2, start.Y);
            points[3] = new Point(start.X - zigzagSize * 3, start.Y + (isTop ? zigzagSize : -zigzagSize));
            points[4] = new Point(start.X - size, start.Y);
        }

        return points;
    }



    /// <summary>
    /// Draws an L in each corner: two lines of length size meeting at a point offset pixels in from
    /// both edges, eight lines in all.
    /// </summary>
    private void DrawBasicCorners(Graphics g, Pen pen, int size, int offset)
    {
        g.DrawLine(pen, offset, offset, offset + size, offset); // Top-left
        g.DrawLine(pen, offset, offset, offset, offset + size);
        g.DrawLine(pen, ImageSize - offset - size, offset, ImageSize - offset, offset); // Top-right
        g.DrawLine(pen, ImageSize - offset, offset, ImageSize - offset, offset + size);
        g.DrawLine(pen, offset, ImageSize - offset - size, offset, ImageSize - offset); // Bottom-left
        g.DrawLine(pen, offset, ImageSize - offset, offset + size, ImageSize - offset);
        g.DrawLine(pen, ImageSize - offset, ImageSize - offset - size, ImageSize - offset, ImageSize - offset); // Bottom-right
        g.DrawLine(pen, ImageSize - offset - size, ImageSize - offset, ImageSize - offset, ImageSize - offset);
    }




    /// <summary>
    /// Clears to one light colour, picks between the gradient-bar and diamond-bar decorations with
    /// one random height, and writes the caption in the background's inverse.
    /// </summary>
    public void GenerateImage4(string text,string Path)
    {
        Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            Color bgColor = GetRandomColor();
            g.Clear(bgColor);
            Color brushColor = GetContrastingColor(bgColor); // 배경색과 대비되는 색상

            List<int> patternTypes = new() { 0, 1 };
            patternTypes.Shuffle();
            int patternType = patternTypes[0];
            List<int> randomInt = new();
            // Bar heights of 15 to 34 pixels.
            for (int i = 15; i < 35; i++) randomInt.Add(i);
            randomInt.Shuffle();
            switch (patternType)
            {
                case 0:
                    DrawGradientBarsAndPattern(g, brushColor, randomInt[0]);
                    break;
                case 1:
                    DrawDiamondBarsAndDottedBorder(g, brushColor, randomInt[0]);
                    break;
            }

            DrawCenteredText(g, text, brushColor);
        }
        bitmap.Save(Path);
        bitmap.Dispose();
    }

    // 1. 그라디언트 단색 보더와 패턴
    private void DrawGradientBarsAndPattern(Graphics g, Color mainColor, int height)
    {
        // The bars blend left to right from the contrasting colour into a fresh light colour, so
        // the right end of each bar fades toward the background's range.
        Color gradientColor = GetRandomColor();

        // 그라디언트 바
        using (LinearGradientBrush brush = new LinearGradientBrush(new Point(0, 0), new Point(ImageSize, 0), mainColor, gradientColor))
        {
            // Top and bottom bars use the same brush, so both show the same left-to-right blend.
            g.FillRectangle(brush, 0, 0, ImageSize, height);  // 상단 바
            g.FillRectangle(brush, 0, ImageSize - height, ImageSize, height);  // 하단 바
        }

        // 중앙 사각형 패턴
        using (Pen pen = new Pen(mainColor, 2))
        {
            // Dash lengths are multiples of the pen width of 2, giving a 16-pixel dash, an 8-pixel
            // gap, a 4-pixel dash and another 8-pixel gap, repeated around a frame inset 10
            // pixels.
            pen.DashPattern = new[] { 8f, 4f, 2f, 4f }; // 일정 간격 점선
            g.DrawRectangle(pen, 10, 10, ImageSize - 20, ImageSize - 20);
        }
    }

    // 2. 물결 모양 바와 원형 점선
    private void DrawWavyBarsAndDots(Graphics g, Color mainColor, int height)
    {
        // 물결 모양 바
        for (int x = 0; x < ImageSize; x += 20)
        {
            // A new pen is made and disposed for every 20-pixel step of the wave.
            using (Pen pen = new Pen(mainColor, 2))
            {
                // Each arch rises from y = height to the top edge and back over 20 pixels; the
                // bottom call mirrors it against the lower edge.
                g.DrawCurve(pen, new[] { new Point(x, height), new Point(x + 10, 0), new Point(x + 20, height) });
                g.DrawCurve(pen, new[] { new Point(x, ImageSize - height), new Point(x + 10, ImageSize), new Point(x + 20, ImageSize - height) });
            }
        }

        // 원형 점선
        using (Pen pen = new Pen(mainColor, 2))
        {
            // Small 4-pixel circles every 10 pixels along all four sides, inset 10 pixels.
            for (int i = 10; i < ImageSize - 10; i += 10)
            {
                g.DrawEllipse(pen, i, 10, 4, 4);
                // ImageSize - 14 places the 4-pixel circle so that it ends at 290, matching the
                // 10-pixel inset of the top and left rows.
                g.DrawEllipse(pen, i, ImageSize - 14, 4, 4);
                g.DrawEllipse(pen, 10, i, 4, 4);
                g.DrawEllipse(pen, ImageSize - 14, i, 4, 4);
            }
        }
    }

    // 3. 체크 무늬 바와 지그재그 선
    private void DrawCheckerBarsAndZigzag(Graphics g, Color mainColor, int height)
    {
        // 체크 무늬 바
        using (SolidBrush brush = new SolidBrush(mainColor))
        {
            // Each step places one top square at x and one bottom square at x + height, so the two
            // rows are offset by one square.
            for (int x = 0; x < ImageSize; x += height * 2)
            {
                g.FillRectangle(brush, x, 0, height, height); // 체크 무늬 상단
                g.FillRectangle(brush, x + height, ImageSize - height, height, height); // 체크 무늬 하단
            }
        }

        // 지그재그 선
        using (Pen pen = new Pen(mainColor, 2))
        {
            // Thirty points, x from 0 to 290 in steps of 10, with y alternating between 10 and 20.
            Point[] zigzag = new Point[ImageSize / 10];
            for (int i = 0; i < zigzag.Length; i++)
            {
                zigzag[i] = new Point(i * 10, 10 + (i % 2 == 0 ? 0 : 10));
            }
            g.DrawLines(pen, zigzag);

            // 네 변에 동일하게 적용
            g.TranslateTransform(ImageSize, 0);
            // With the translation to (ImageSize, 0) and a 90-degree turn, a point (x, y) is drawn
            // at (300 - y, x), so this pass puts the zigzag down the right side.
            g.RotateTransform(90);
            g.DrawLines(pen, zigzag);
            g.RotateTransform(90);
            g.DrawLines(pen, zigzag);
            g.RotateTransform(90);
            g.DrawLines(pen, zigzag);
        }
    }

    // 4. 줄무늬 바와 이중 테두리
    private void DrawStripedBarsAndDoubleBorder(Graphics g, Color mainColor, int height)
    {
        // 줄무늬 바
        using (SolidBrush brush = new SolidBrush(mainColor))
        {
            // Bars of 5-pixel stripes with 5-pixel gaps along the top and bottom bands.
            for (int x = 0; x < ImageSize; x += 10)
            {
                g.FillRectangle(brush, x, 0, 5, height); // 줄무늬 상단
                g.FillRectangle(brush, x, ImageSize - height, 5, height); // 줄무늬 하단
            }
        }

        // 이중 테두리
        using (Pen pen = new Pen(mainColor, 2))
        {
            // Two frames 5 pixels apart, inset 10 and 15 pixels.
            g.DrawRectangle(pen, 10, 10, ImageSize - 20, ImageSize - 20);
            g.DrawRectangle(pen, 15, 15, ImageSize - 30, ImageSize - 30);
        }
    }

    // 5. 다이아몬드 바와 점선 테두리
    private void DrawDiamondBarsAndDottedBorder(Graphics g, Color mainColor, int height)
    {
        // 다이아몬드 바
        using (SolidBrush brush = new SolidBrush(mainColor))
        {
            // Diamond centres step by height starting at height/2, so each diamond is height wide
            // and tall and its side tips touch the next; for height 20 the centres are 10, 30, up
            // to 290.
            for (int x = height / 2; x < ImageSize; x += height)
            {
                // The top diamond's upper tip touches y = 0 and its lower tip reaches y = height;
                // the bottom one mirrors it against the lower edge.
                Point[] topDiamond = new[] {
                new Point(x, 0),
                new Point(x - height / 2, height / 2),
                new Point(x, height),
                new Point(x + height / 2, height / 2)
            };
                Point[] bottomDiamond = new[] {
                new Point(x, ImageSize - height),
                new Point(x - height / 2, ImageSize - height / 2),
                new Point(x, ImageSize),
                new Point(x + height / 2, ImageSize - height / 2)
            };
                g.FillPolygon(brush, topDiamond);
                g.FillPolygon(brush, bottomDiamond);
            }
        }

        // 점선 테두리
        using (Pen pen = new Pen(mainColor, 2))
        {
            // A dotted frame inset 10 pixels from every side, drawn after the diamonds so it lies
            // over them where they meet.
            pen.DashStyle = DashStyle.Dot;
            g.DrawRectangle(pen, 10, 10, ImageSize - 20, ImageSize - 20);
        }
    }

    // 6. 격자 무늬 바와 모자이크 테두리
    private void DrawMosaicBarsAndWavyBorder(Graphics g, Color mainColor, int height)
    {
        // For height 20, blockSize is 10.
        int blockSize = height / 2;

        // 격자 무늬 바
        using (SolidBrush brush = new SolidBrush(mainColor))
        {
            for (int x = 0; x < ImageSize; x += blockSize)
            {
                // Even blocks fill the full bar height at the top and the next block's slot at the
                // bottom; odd blocks fill only the inner half of the top bar and a block starting
                // at ImageSize - height/2 at the bottom. For height 20, x = 0 fills 0 to 20 at the
                // top and x = 10 fills 10 to 20.
                if (x % (blockSize * 2) == 0)
                {
                    g.FillRectangle(brush, x, 0, blockSize, height);
                    g.FillRectangle(brush, x + blockSize, ImageSize - height, blockSize, height);
                }
                else
                {
                    g.FillRectangle(brush, x, height - blockSize, blockSize, blockSize);
                    g.FillRectangle(brush, x, ImageSize - height / 2, blockSize, blockSize);
                }
            }
        }

        // 모자이크 무늬 테두리
        using (Pen pen = new Pen(mainColor, 2))
        {
            // Four Bezier wavelets every 20 pixels, one along each side, each running 20 pixels at
            // an inset of 10 with control points 5 pixels either side of the line.
            for (int i = 10; i < ImageSize - 10; i += 20)
            {
                g.DrawBezier(pen, new Point(i, 10), new Point(i + 5, 5), new Point(i + 15, 15), new Point(i + 20, 10));
                g.DrawBezier(pen, new Point(ImageSize - 10, i), new Point(ImageSize - 5, i + 5), new Point(ImageSize - 15, i + 15), new Point(ImageSize - 10, i + 20));
                g.DrawBezier(pen, new Point(i, ImageSize - 10), new Point(i + 5, ImageSize - 5), new Point(i + 15, ImageSize - 15), new Point(i + 20, ImageSize - 10));
                g.DrawBezier(pen, new Point(10, i), new Point(5, i + 5), new Point(15, i + 15), new Point(10, i + 20));
            }
        }
    }


    /// <summary>
    /// Clears to a pastel, overlays a translucent white grid of one of four kinds, adds a matching
    /// inner shape, and writes the caption in black or white.
    /// </summary>
    public void GenerateImage5(string text,string Path)
    {
        Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            // Channels 180 to 254 again; see GetRandomPastelColor.
            Color bgColor = GetRandomPastelColor();
            g.Clear(bgColor);

            List<int> patternTypes = new() { 0, 1, 2, 3 };
            patternTypes.Shuffle();
            int patternType = patternTypes[0];
            
            // Alpha 100 of 255 lets the background show through the grid lines.
            Color gridColor = Color.FromArgb(100, 255, 255, 255); // 반투명 흰색
            List<int> randomInt = new();
            // Grid cell sizes of 15 to 29 pixels.
            for (int i = 15; i < 30; i++) randomInt.Add(i);
            randomInt.Shuffle();
            // Each grid kind is paired with one inner shape name; the names must match the case
            // labels in DrawFancyInnerShape, since an unmatched name draws nothing.
            switch (patternType)
            {
                case 0: // 마름모 격자
                    DrawDiamondGrid(g, gridColor, randomInt[0]);
                    DrawFancyInnerShape(g, "diamond");
                    break;
                case 1: // 육각형 격자
                    DrawHexagonGrid(g, gridColor, randomInt[0]);
                    DrawFancyInnerShape(g, "hexagon");
                    break;
                case 2: // 물결 무늬 격자
                    DrawWavyGrid(g, gridColor, randomInt[0]);
                    DrawFancyInnerShape(g, "circle");
                    break;
                case 3: // 도트 무늬 격자
                    DrawDottedGrid(g, gridColor, randomInt[0]);
                    DrawFancyInnerShape(g, "star");
                    break;
            }

            // Judged from bgColor alone, not from the inner shape's colour, even though the
            // caption sits over the shape.
            Color textColor = IsLightColor(bgColor) ? Color.Black : Color.White;
            DrawCenteredText(g, text, textColor);
        }
        bitmap.Save(Path);
        bitmap.Dispose();
    }

    /// <summary>
    /// Draws a diamond outline around every grid point, each half-diagonal size/2, so neighbouring
    /// diamonds meet at their tips.
    /// </summary>
    private void DrawDiamondGrid(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 1))
        {
            // Running to ImageSize + size adds one more row and column past the edge, so diamonds
            // along the right and bottom edges are drawn too.
            for (int x = 0; x < ImageSize + size; x += size)
            {
                for (int y = 0; y < ImageSize + size; y += size)
                {
                    Point[] diamond = new Point[]
                    {
                    new Point(x, y - size / 2),
                    new Point(x + size / 2, y),
                    new Point(x, y + size / 2),
                    new Point(x - size / 2, y)
                    };
                    g.DrawPolygon(pen, diamond);
                }
            }
        }
    }

    /// <summary>
    /// Places a hexagon of circumradius size every 2 * size in both directions.
    /// </summary>
    private void DrawHexagonGrid(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 1))
        {
            // Horizontally the side tips of neighbours touch; vertically each hexagon is only
            // about 1.73 * size tall, so rows are separated by a gap.
            for (int y = 0; y < ImageSize; y += size * 2)
            {
                for (int x = 0; x < ImageSize; x += size * 2)
                {
                    DrawHexagon(g, pen, x, y, size);
                }
            }
        }
    }

    /// <summary>
    /// Computes six vertices around (x, y) at 60-degree steps starting at angle 0, giving points on
    /// the left and right and flat top and bottom edges.
    /// </summary>
    private void DrawHexagon(Graphics g, Pen pen, int x, int y, int size)
    {
        Point[] hexagon = new Point[6];
        for (int i = 0; i < 6; i++)
        {
            double angle = i * Math.PI / 3; // 60도 간격
            // The int cast truncates toward zero; with size 20 the vertex at 60 degrees is (x +
            // 10, y + 17), since 20 * sin 60° is 17.32.
            hexagon[i] = new Point(
                x + (int)(size * Math.Cos(angle)),
                y + (int)(size * Math.Sin(angle)));
        }
        g.DrawPolygon(pen, hexagon);
    }

    /// <summary>
    /// Draws horizontal wavy lines every size pixels, then vertical ones, each wave a five-point
    /// curve spanning 2 * size.
    /// </summary>
    private void DrawWavyGrid(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 1))
        {
            for (int y = 0; y < ImageSize; y += size)
            {
                for (int x = 0; x < ImageSize; x += size * 2)
                {
                    // With size 20 the points are (x, y), (x + 10, y - 5), (x + 20, y), (x + 30, y
                    // + 5), (x + 40, y), one crest and one trough of height size/4.
                    g.DrawCurve(pen, new Point[]
                    {
                    new Point(x, y),
                    new Point(x + size / 2, y - size / 4),
                    new Point(x + size, y),
                    new Point(x + size * 3 / 2, y + size / 4),
                    new Point(x + size * 2, y)
                    });
                }
            }

            // The same wave turned 90 degrees, swinging size/4 left and right of each vertical
            // line.
            for (int x = 0; x < ImageSize; x += size)
            {
                for (int y = 0; y < ImageSize; y += size * 2)
                {
                    g.DrawCurve(pen, new Point[]
                    {
                    new Point(x, y),
                    new Point(x - size / 4, y + size / 2),
                    new Point(x, y + size),
                    new Point(x + size / 4, y + size * 3 / 2),
                    new Point(x, y + size * 2)
                    });
                }
            }
        }
    }

    /// <summary>
    /// Places a 4-pixel dot centred on every grid point spaced size apart.
    /// </summary>
    private void DrawDottedGrid(Graphics g, Color color, int size)
    {
        using (SolidBrush brush = new SolidBrush(color))
        {
            for (int x = 0; x < ImageSize; x += size)
            {
                for (int y = 0; y < ImageSize; y += size)
                {
                    // Offsetting by 2 centres the 4-pixel dot on (x, y); dots on the top and left
                    // edges are half clipped.
                    g.FillEllipse(brush, x - 2, y - 2, 4, 4);
                }
            }
        }
    }

    /// <summary>
    /// Draws two families of 45-degree lines spaced size apart across the whole square.
    /// </summary>
    private void DrawDiagonalGrid(Graphics g, Color color, int size)
    {
        using (Pen pen = new Pen(color, 1))
        {
            // Starting at -ImageSize lets the down-right lines that begin left of the image still
            // cross its lower-left half.
            for (int x = -ImageSize; x < ImageSize; x += size)
            {
                g.DrawLine(pen, x, 0, x + ImageSize, ImageSize);
            }

            // Lines running down-left start up to 2 * ImageSize so the image's lower-right half is
            // covered.
            for (int x = 0; x < ImageSize * 2; x += size)
            {
                g.DrawLine(pen, x, 0, x - ImageSize, ImageSize);
            }
        }
    }

    /// <summary>
    /// Fills every other square of a size grid with a faint version of color.
    /// </summary>
    private void DrawMosaicGrid(Graphics g, Color color, int size)
    {
        // FromArgb(30, color) replaces color's alpha with 30, so the cells come out fainter than
        // the 100-alpha grid colour passed in.
        using (SolidBrush brush = new SolidBrush(Color.FromArgb(30, color)))
        {
            for (int x = 0; x < ImageSize; x += size)
            {
                for (int y = 0; y < ImageSize; y += size)
                {
                    // Because x and y are multiples of size, (x + y) / size is the column plus row
                    // index, so even sums give a checkerboard.
                    if ((x + y) / size % 2 == 0)
                    {
                        g.FillRectangle(brush, x, y, size, size);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same picks as GetRandomColor, channels 180 to 254, with alpha given explicitly as 255.
    /// </summary>
    private Color GetRandomPastelColor()
    {
        List<int> channelValues = new();
        int r, g, b;
        for (int i = 180; i < 255; i++) channelValues.Add(i);
        channelValues.Shuffle();
        r = channelValues[0];
        channelValues.Shuffle();
        g = channelValues[0];
        channelValues.Shuffle();
        b = channelValues[0];
        return Color.FromArgb(255, r, b, g); // 연한 파스텔 색상 반환
    }

    /// <summary>
    /// Draws one large shape centred at (150, 150) inside a 30-pixel margin, filled with a new
    /// pastel and outlined in 2-pixel white; an unrecognised shapeType draws nothing.
    /// </summary>
    private void DrawFancyInnerShape(Graphics g, string shapeType)
    {
        Color shapeColor = GetRandomPastelColor();
        Color outlineColor = Color.White; // 외곽선 색상 (흰색으로 강조)
        // Keeps the shape 30 pixels clear of every edge so the grid shows around it.
        int margin = 30; // 격자 레이어와의 여백

        // For a 300-pixel image this is the square from 30 to 270, 240 pixels on a side.
        Rectangle innerBounds = new Rectangle(margin, margin, ImageSize - 2 * margin, ImageSize - 2 * margin);

        using (SolidBrush brush = new SolidBrush(shapeColor))
        using (Pen outlinePen = new Pen(outlineColor, 2))
        {
            switch (shapeType)
            {
                case "diamond":
                    // The four vertices are the midpoints of innerBounds' sides, so the diamond
                    // exactly fits the 240-pixel square.
                    Point[] diamond = new Point[]
                    {
        new Point(150, margin),
        new Point(ImageSize - margin, 150),
        new Point(150, ImageSize - margin),
        new Point(margin, 150)
                    };
                    g.FillPolygon(brush, diamond);
                    g.DrawPolygon(outlinePen, diamond);
                    break;

                case "hexagon":
                    Point[] hexagon = new Point[6];
                    for (int i = 0; i < 6; i++)
                    {
                        double angle = i * Math.PI / 3;
                        // Radius 120, so vertices start at (270, 150) and the one at 60 degrees is
                        // (210, 253) after truncation.
                        int radius = (ImageSize - 2 * margin) / 2;
                        hexagon[i] = new Point(
                            150 + (int)(radius * Math.Cos(angle)),
                            150 + (int)(radius * Math.Sin(angle)));
                    }
                    g.FillPolygon(brush, hexagon);
                    g.DrawPolygon(outlinePen, hexagon);
                    break;

                case "circle":
                    g.FillEllipse(brush, innerBounds);
                    g.DrawEllipse(outlinePen, innerBounds);
                    break;

                case "star":
                    // Outer radius 150 - margin, that is 120, matching the hexagon and circle.
                    DrawStar(g, brush, outlinePen, 150, 150, 150 - margin);
                    break;

                case "cross":
                    // Each bar is a third of the 240-pixel inner width, 80 pixels, centred on 150,
                    // so the horizontal bar covers y 110 to 190.
                    int crossWidth = (ImageSize - 2 * margin) / 3;
                    Rectangle horizontal = new Rectangle(margin, 150 - crossWidth / 2, ImageSize - 2 * margin, crossWidth);
                    Rectangle vertical = new Rectangle(150 - crossWidth / 2, margin, crossWidth, ImageSize - 2 * margin);
                    g.FillRectangle(brush, horizontal);
                    g.FillRectangle(brush, vertical);
                    g.DrawRectangle(outlinePen, horizontal);
                    g.DrawRectangle(outlinePen, vertical);
                    break;

                case "mosaic":
                    // Tiles are 48 pixels, giving tops and lefts of 30, 78, 126, 174 and 222.
                    int tileSize = (ImageSize - 2 * margin) / 5;
                    for (int x = margin; x < ImageSize - margin; x += tileSize)
                    {
                        for (int y = margin; y < ImageSize - margin; y += tileSize)
                        {
                            // (x + y) / tileSize is 1 plus the tile row and column sum for this
                            // 30-pixel start, so the corner tile at (30, 30) is left empty and
                            // tiles whose indexes sum to an odd number are filled.
                            if ((x + y) / tileSize % 2 == 0)
                            {
                                g.FillRectangle(brush, x, y, tileSize, tileSize);
                                g.DrawRectangle(outlinePen, x, y, tileSize, tileSize);
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Builds a ten-point star around the centre, alternating outer and inner points, then fills
    /// and outlines it with the caller's brush and pen, which the caller owns and disposes.
    /// </summary>
    private void DrawStar(Graphics g, Brush brush, Pen pen, int centerX, int centerY, int radius)
    {
        Point[] star = new Point[10];
        for (int i = 0; i < 10; i++)
        {
            double angle = i * Math.PI / 5; // 36도 간격
            int r = i % 2 == 0 ? radius : radius / 2; // 큰 반지름과 작은 반지름
            // Angle 0 puts the first outer point straight right of the centre; with y growing
            // downward the points then run clockwise.
            star[i] = new Point(centerX + (int)(r * Math.Cos(angle)), centerY + (int)(r * Math.Sin(angle)));
        }
        g.FillPolygon(brush, star);
        g.DrawPolygon(pen, star);
    }



    /// <summary>
    /// Uses the weighted luma 0.299 R + 0.587 G + 0.114 B with a cutoff of 186, so all channels at
    /// 180 give 180 and count as dark, while all at 200 count as light.
    /// </summary>
    private bool IsLightColor(Color color)
    {
        return color.R * 0.299 + color.G * 0.587 + color.B * 0.114 > 186;
    }

    /// <summary>
    /// Draws text centred on the image in bold, with the font size shrinking as the text gets
    /// longer.
    /// </summary>
    private void DrawCenteredText(Graphics g, string text, Color color)
    {
        // Empty or null text, or text over 10 characters, draws nothing and leaves the image
        // without a caption.
        if (string.IsNullOrEmpty(text) || text.Length > 10) return;
        int textsize = 35;
        // Lengths 1 to 5 get 35, 6 and 7 get 30, 8 and 9 get 25, and 10 gets 20.
        if (text.Length > 9) textsize = 20;
        else if (text.Length > 7) textsize = 25;
        else if (text.Length > 5) textsize = 30;
        using (Font font = new Font("맑은고딕", textsize, FontStyle.Bold))
        using (SolidBrush textBrush = new SolidBrush(color))
        {
            // Centres the measured layout box, which includes the padding MeasureString adds, so
            // the glyphs themselves may sit slightly off centre.
            SizeF textSize = g.MeasureString(text, font);
            float x = (ImageSize - textSize.Width) / 2;
            float y = (ImageSize - textSize.Height) / 2;
            g.DrawString(text, font, textBrush, x, y);
        }
    }




    /// <summary>
    /// Returns a new brush each call, which the caller must dispose. The luma is scaled to 0–1 and
    /// split at 0.5, about 127.5 on the 0–255 scale, a lower cutoff than IsLightColor uses.
    /// </summary>
    private static Brush GetContrastingTextColor(Color backgroundColor)
    {
        // Calculate brightness of the background color
        double brightness = (0.299 * backgroundColor.R + 0.587 * backgroundColor.G + 0.114 * backgroundColor.B) / 255;

        // If the background is dark, use white text. Otherwise, use black.
        return brightness < 0.5 ? new SolidBrush(Color.White) : new SolidBrush(Color.Black);
    }
}
