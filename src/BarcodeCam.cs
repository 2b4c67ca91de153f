/*
 * Draws a string as a 120×120 QR code texture and shows it on a RawImage. Each GenerateEnc call
 * makes a new texture, and mRawIma must be assigned before the call.
 */
using System.Collections.Generic;
using UnityEngine;
using ZXing;
using ZXing.QrCode;
using UnityEngine.UI;
using ZXing.Common;
using ZXing.Aztec;
using XLua;
[LuaCallCSharp]
[Hotfix]
public class BarcodeCam : MonoBehaviour
{
    public RawImage mRawIma;
    public Texture2D encoded;
    void Start()
    {
       
    }

    public void GenerateEnc(string name)
    {
        encoded = new Texture2D(120, 120);
        var Parameters = new Dictionary<EncodeHintType, object>();
        Parameters.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
        // The text is encoded as UTF-8 into a bit matrix requested at 120 by 120.
        var encodereslt = new MultiFormatWriter().encode(name, BarcodeFormat.QR_CODE,120, 120, Parameters);
        int maxval = encodereslt.Width;
        for (var i = 0; i < encodereslt.Width; i++)
        {
            // Both loops run to Width, so the matrix is treated as square.
            for (var j = 0; j < maxval; j++)
            {
                if (encodereslt[i, j]==true)
                {
                    // SetPixel takes (x, y), so column j becomes x and row i becomes y; set bits
                    // become black and unset bits fully transparent white.
                    encoded.SetPixel(j, i, Color.black);
                }
                else
                {
                    encoded.SetPixel(j, i, new Color(1, 1, 1, 0));
                }
            }
        }

        encoded.Apply();
        
        mRawIma.texture = encoded as Texture;
       
    }
}
