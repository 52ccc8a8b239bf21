// Stand-in for SkiaSharp.Extended.Svg.SKSvg (package SkiaSharp.Extended.Svg, not served here): loads an SVG
// with the served Svg.Skia and gives its picture and view box, the picture drawn in view box units.
using System.IO;
using Svg;

namespace SkiaSharp.Extended.Svg
{
    public class SKSvg
    {
        /// <summary>The SVG's drawing, in the units of ViewBox.</summary>
        public SKPicture Picture { get; private set; }

        /// <summary>The SVG's viewBox, or its size where it names none.</summary>
        public SKRect ViewBox { get; private set; }

        public SKPicture Load(Stream stream)
        {
            var document = SvgDocument.Open<SvgDocument>(stream);
            var svg = new global::Svg.Skia.SKSvg();
            var picture = svg.FromSvgDocument(document) ?? throw new InvalidDataException("The SVG could not be drawn.");
            var size = picture.CullRect;
            var box = document.ViewBox;
            if (box.Width <= 0 || box.Height <= 0 || size.Width <= 0 || size.Height <= 0)
            {
                ViewBox = size;
                Picture = picture;
                return Picture;
            }

            // Svg.Skia draws in the document's width and height; map that back onto the viewBox.
            ViewBox = SKRect.Create(box.MinX, box.MinY, box.Width, box.Height);
            using (svg)
            using (var recorder = new SKPictureRecorder())
            {
                var canvas = recorder.BeginRecording(ViewBox);
                canvas.Translate(box.MinX, box.MinY);
                canvas.Scale(box.Width / size.Width, box.Height / size.Height);
                canvas.DrawPicture(picture);
                Picture = recorder.EndRecording();
            }
            return Picture;
        }
    }
}
