/*
 * Renders a 300×300 image with a short centred label and saves it to a path. MakeBg shuffles the
 * numbers 0 to 3 and runs the matching one of GenerateImage1 to GenerateImage4, while
 * GenerateImage5 runs only when called directly. Each layout paints its background and decorations
 * through a Graphics that is disposed before the bitmap is saved. Each then calls DrawCenteredText
 * last, so the label lies on top. The colour helpers supply random light or dark colours and
 * channel-inverted text colours.
 */
using System.Collections.Generic;
using System.Drawing;
using CashMaker.CustomControls;
using CashMaker.Helper;

public class ImageGenerator1
    {
        private const int ImageSize = 300;

        public void MakeBg(string Text,string Path)
        {
            // Only 0 to 3 are in the list, so the layout is whichever of those Shuffle leaves at
            // index 0.
            var num = new List<int>() { 0, 1, 2, 3 };
            num.Shuffle();
            switch (num[0])
            {
                case 0:
                    GenerateImage1(Text,Path);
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

        private Color GetRandomColor()
        {
            var values = new List<int>();
            // Candidates run from 180 to 254, so every channel is light; reshuffling before each
            // pick draws the channels independently, and alpha is fixed at 255.
            for (int i = 180; i < 255; i++)
            {
                values.Add(i);
            }
            values.Shuffle();
            int r = values[0];
            values.Shuffle();
            int b = values[0];
            values.Shuffle();
            int g = values[0];

            return Color.FromArgb(255, r, g, b);
        }
        private Color GetRandomDarkColor()
        {
            var values = new List<int>();
            // Channels come from 0 to 179, dark enough to sit behind the white marks and text of
            // GenerateImage3.
            for (int i = 0; i < 180; i++)
            {
                values.Add(i);
            }
            values.Shuffle();
            int r = values[0];
            values.Shuffle();
            int b = values[0];
            values.Shuffle();
            int g = values[0];
            return Color.FromArgb(r, g, b);
        }

        private Color GetContrastingColor(Color backgroundColor)
        {
            // Inverting each channel turns a light colour dark: (200, 220, 240) becomes (55, 35,
            // 15), and any channel from 180 to 254 lands in 1 to 75.
            return Color.FromArgb(255,
                255 - backgroundColor.R,
                255 - backgroundColor.G,
                255 - backgroundColor.B);
        }

        private bool IsLightColor(Color color)
        {
            // Luma-weighted brightness: white scores 255 and is light, while grey (180, 180, 180)
            // scores 180 and is not.
            return (color.R * 0.299 + color.G * 0.587 + color.B * 0.114) > 186;
        }

        // 단색 배경 + 그라디언트 테두리
        public void GenerateImage1(string text,string Path)
        {
            Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // 1. 모던한 파스텔톤 배경
                var baseColor = GetRandomColor();
                var textColor = GetContrastingColor(baseColor);
                g.Clear(baseColor);

                // 2. 그라디언트 테두리
                Color borderColor = GetRandomColor();
                int borderWidth = 10;

                // 외곽 테두리 (두께감 있는 그라디언트)
                using (var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Point(0, 0),
                    new Point(ImageSize, 0),
                    textColor,
                    borderColor))
                {
                    // The brush blends horizontally over the full width, so colour depends only on
                    // x: the top and bottom strips show the whole blend, the left strip stays near
                    // the text colour and the right strip near the border colour.
                    g.FillRectangle(gradientBrush, 0, 0, ImageSize, borderWidth);  // 상단
                    g.FillRectangle(gradientBrush, 0, ImageSize - borderWidth, ImageSize, borderWidth);  // 하단
                    g.FillRectangle(gradientBrush, 0, 0, borderWidth, ImageSize);  // 좌측
                    g.FillRectangle(gradientBrush, ImageSize - borderWidth, 0, borderWidth, ImageSize);  // 우측
                }

                // 텍스트를 중앙에 그리기
                DrawCenteredText(g, text, textColor);
            }

            // The Graphics is already disposed here, so all drawing is finished before the file is
            // written.
            bitmap.Save(Path);
            bitmap.Dispose();

        }

        // 상하 그라디언트 띠 + 배경
        public void GenerateImage2(string text, string Path)
        {
            Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                var baseColor = GetRandomColor();
                g.Clear(baseColor);
                var textColor = GetContrastingColor(baseColor);

                Color borderColor = GetRandomColor();
                int borderWidth = 10;

                // 외곽 테두리 (두께감 있는 그라디언트)
                using (var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Point(0, 0),
                    new Point(ImageSize, 0),
                    textColor,
                    borderColor))
                {
                    // Only the top and bottom 10-pixel bands are painted; the sides stay plain
                    // background.
                    g.FillRectangle(gradientBrush, 0, 0, ImageSize, borderWidth);  // 상단
                    g.FillRectangle(gradientBrush, 0, ImageSize - borderWidth, ImageSize, borderWidth);  // 하단
                }

                // 텍스트
                DrawCenteredText(g, text, textColor);
            }
            bitmap.Save(Path);
            bitmap.Dispose();
        }

        // 모서리 선 + 단색 배경
        public void GenerateImage3(string text, string Path)
        {
            Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // 배경색
                var baseColor = GetRandomDarkColor();
               
                // The background is dark because the marks and text below are fixed white rather
                // than derived from it.
                g.Clear(baseColor);

                // 테두리 선 스타일
                using (Pen pen = new Pen(Color.White, 2))
                {
                    // 모서리에 L자 선 그리기
                    g.DrawLine(pen, 10, 10, 30, 10);     // 좌상단
                    g.DrawLine(pen, 10, 10, 10, 30);     // 좌상단

                    // Each corner mark is two 20-pixel strokes meeting 10 pixels in from both
                    // edges, e.g. the top-right one meets at (290, 10).
                    g.DrawLine(pen, 270, 10, 290, 10);   // 우상단
                    g.DrawLine(pen, 290, 10, 290, 30);   // 우상단

                    g.DrawLine(pen, 10, 270, 10, 290);   // 좌하단
                    g.DrawLine(pen, 10, 290, 30, 290);   // 좌하단

                    g.DrawLine(pen, 270, 290, 290, 290); // 우하단
                    g.DrawLine(pen, 290, 270, 290, 290); // 우하단
                }

                // 텍스트
                DrawCenteredText(g, text, Color.White);
            }
            bitmap.Save(Path);
            bitmap.Dispose();
        }

        // 단색 배경 + 그라디언트 띠 + 점선 테두리
        public void GenerateImage4(string text, string Path)
        {
            Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // 랜덤으로 그라디언트 테두리
                g.Clear(Color.White);
                var baseColor = GetRandomColor();
                g.Clear(baseColor);
                var textColor = GetContrastingColor(baseColor);

                var borderWidth = new List<int>();
                Color borderColor = GetRandomColor();
                // Band thickness is picked from 15 to 34 pixels and is shared by both bands.
                for (int i = 15; i < 35; i++)
                {
                    borderWidth.Add(i);
                }
                borderWidth.Shuffle();
                int bor = borderWidth[0];
                // 외곽 테두리 (두께감 있는 그라디언트)
                using (var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Point(0, 0),
                    new Point(ImageSize, 0),
                    baseColor,
                    borderColor))
                {
                    // Starting the gradient at the background colour makes each band blend into
                    // the background at its left end.
                    g.FillRectangle(gradientBrush, 0, 0, ImageSize, bor);  // 상단
                    g.FillRectangle(gradientBrush, 0, ImageSize - bor, ImageSize, bor);  // 하단
                }

                using (var pen = new Pen(textColor, 2))
                {
                    // Dash lengths scale with the 2-pixel pen width: a 16-pixel dash, 8-pixel gap,
                    // 4-pixel dot and 8-pixel gap.
                    pen.DashPattern = new float[] { 8, 4, 2, 4 };
                    // The rectangle is inset 10 pixels on every side; since the bands are at least
                    // 15 pixels thick, its top and bottom edges always fall inside them.
                    g.DrawRectangle(pen, 10, 10, 280, 280);
                }

                DrawCenteredText(g, text, textColor);
            }

            bitmap.Save(Path);
            bitmap.Dispose();

        }

        // 엠보싱 + 핑크
        public void GenerateImage5(string text, string Path)
        {

            Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // 배경색
                g.Clear(Color.FromArgb(255, 255, 192, 203));

                // 모눈 선
                using (Pen gridPen = new Pen(Color.White, 1))
                {
                    // One loop serves both axes because the image is square: x = 0, 20 … 280 gives
                    // 15 lines each way, with none at 300.
                    for (int x = 0; x < ImageSize; x += 20)
                    {
                        g.DrawLine(gridPen, x, 0, x, ImageSize);   // 세로선
                        g.DrawLine(gridPen, 0, x, ImageSize, x);   // 가로선
                    }
                }

                // 엠보싱 효과: 연한 음영
                using (SolidBrush embossBrush = new SolidBrush(Color.FromArgb(255, 255, 162, 173)))
                {
                    // This square hides the grid inside it, leaving the grid visible only in the
                    // 30-pixel margin; the white outline drawn next traces its edge.
                    g.FillRectangle(embossBrush, 30, 30, 240, 240);  // 임의의 엠보스 영역
                }

                // 절취선 테두리
                using (Pen cutLinePen = new Pen(Color.White, 2))
                {
                    g.DrawRectangle(cutLinePen, 30, 30, 240, 240);  // 엠보싱 영역 경계
                }

                // 텍스트
                DrawCenteredText(g, text, Color.White);

            }
            bitmap.Save(Path);
            bitmap.Dispose();
        }




        // 텍스트를 중앙에 그리기 (가로, 세로 모두 중앙 정렬)
        private void DrawCenteredText(Graphics g, string text, Color color)
        {
            // Null, empty or over-10-character text draws nothing, and the caller still saves the
            // image without a label.
            if (string.IsNullOrEmpty(text) || text.Length > 10)
                return;

            int fontsize = 35;

            // Size shrinks with length: 10 characters → 20, 8–9 → 25, 6–7 → 30, up to 5 → 35; a
            // 7-character label gets 30.
            if (text.Length > 9)
                fontsize = 20;
            else if (text.Length > 7)
                fontsize = 25;
            else if (text.Length > 5)
                fontsize = 30;

            // Needs at least one family in FontManager.fontFamilys; the size is in points because
            // no unit is given.
            using (Font textFont = new Font(FontManager.fontFamilys[0], fontsize, FontStyle.Bold))
            using (SolidBrush textBrush = new SolidBrush(color))
            {
                // 텍스트 측정
                SizeF textSize = g.MeasureString(text, textFont);

                // Centres by halving the leftover space: a label measured 180 wide starts at x =
                // 60.
                float textX = (ImageSize - textSize.Width) / 2f;
                float textY = (ImageSize - textSize.Height) / 2f;

                g.DrawString(text, textFont, textBrush, textX, textY);
            }
        }
    }
