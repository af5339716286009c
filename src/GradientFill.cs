/*
 * Paints rectangles with a two-colour linear gradient through the native GradientFill call on the
 * Graphics device context, and builds a banded button background around it. FillWithSolid either
 * clears the whole surface to a back colour, or draws a solid band at each end of the chosen axis
 * and hands the strip between them to Fill. Its down flag swaps the two colours throughout, so a
 * pressed button shows the gradient inverted.
 */
using System;
using System.Drawing;

namespace TimeTrackMobile {
public sealed class GradientFill
{
    public enum FillDirection
    {
        LeftToRight = 0,
        TopToBottom = 1,
        /// <summary>
        /// FillWithSolid never passes None to the native call; it clears to the back colour
        /// instead.
        /// </summary>
        None = 0x9999
    }

    /// <summary>
    /// Puts one vertex at the top-left corner with startColor and one at the bottom-right with
    /// endColor, then joins them with a single GRADIENT_RECT (vertex indexes 0 and 1). The enum
    /// value is cast straight to the native mode, so LeftToRight and TopToBottom must keep the
    /// values 0 (horizontal) and 1 (vertical).
    /// </summary>
    public static bool Fill(Graphics gr, Rectangle rc, Color startColor, Color endColor, FillDirection fillDir)
    {
        // Construct TRIVERTEX array to be passed to
        // GradientFill()
        Win32Helper.TRIVERTEX[] trivertex = new Win32Helper.TRIVERTEX[2];
        trivertex[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
        trivertex[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);
        Win32Helper.GRADIENT_RECT[] gradientRect =
           new Win32Helper.GRADIENT_RECT[]{new Win32Helper.GRADIENT_RECT(0, 1)};

        // The device context is released again before returning, so the native result is the only
        // thing handed back to the caller.
        IntPtr hdc = gr.GetHdc();
        bool bRet = Win32Helper.GradientFill(hdc, trivertex,
           (uint)trivertex.Length, gradientRect,
           (uint)gradientRect.Length, (uint)fillDir);

        gr.ReleaseHdc(hdc);
        return bRet;
    }

    public static void FillWithSolid(Rectangle clientRect, Graphics gr, int Width, int Height, System.Drawing.Color backCol, System.Drawing.Color beginCol, System.Drawing.Color endCol, FillDirection fillDir, bool down)
    {
        if (fillDir == FillDirection.None)
        {
            gr.Clear(backCol);
            return;
        }
        // Each band is 15 percent of the width or height along the fill axis, using integer
        // division. For example, with LeftToRight and Width 80, the result is 15*80/100 = 12
        // pixels.
        int topBand = 15;
        int bottomBand = 15;
        bool LtoR = (fillDir == FillDirection.LeftToRight);
        int topBandLength = LtoR ? topBand * Width / 100 : topBand * Height / 100;
        int bottomBandLength = LtoR ? bottomBand * Width / 100 : bottomBand * Height / 100;

        if (topBand > 0)
        {
            if (fillDir == FillDirection.LeftToRight)
            {
                gr.FillRectangle(new SolidBrush((down == true) ? endCol : beginCol), 0, 0,
                    topBandLength, Height);
            }
            else
            {
                gr.FillRectangle(new SolidBrush((down == true) ? endCol : beginCol), 0, 0,
                    Width, topBandLength);
            }
        }

        // The middle strip is taken from clientRect, while the bands use Width and Height. With a
        // client width of 80, the strip starts at X 12 with Width 80-12-12 = 56, and the second
        // band starts at 68.
        Rectangle tmpRect = clientRect;
        if (fillDir == FillDirection.LeftToRight)
        {
            tmpRect.X = topBandLength;
            tmpRect.Width = tmpRect.Width - topBandLength - bottomBandLength;
        }
        else
        {
            tmpRect.Y = topBandLength;
            tmpRect.Height = tmpRect.Height - topBandLength - bottomBandLength;
        }

        // The first band uses the gradient's start colour and the second band its end colour, so
        // when down is true both bands and the gradient flip together.
        Fill(gr, tmpRect, (down == true) ? endCol : beginCol, (down == true) ? beginCol : endCol, fillDir);
        if (bottomBand > 0)
        {
            if (fillDir == FillDirection.LeftToRight)
            {
                gr.FillRectangle(new SolidBrush((down == true) ? beginCol : endCol),
                    tmpRect.X + tmpRect.Width, 0, bottomBandLength, Height);
            }
            else
            {
                gr.FillRectangle(new SolidBrush((down == true) ? beginCol : endCol),
                    0, tmpRect.Y + tmpRect.Height,
                    Width, bottomBandLength);
            }
        }
    }
}
}
