/*
 * Encodes text as a QR code of the given width and height with ZXing, returning its pixels as
 * Color32 values.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class QRTools : MonoBehaviour {
	public static Color32[] Encode(string text, int width, int height) {
		var writer = new ZXing.BarcodeWriter {
			Format = ZXing.BarcodeFormat.QR_CODE,
			Options = new ZXing.QrCode.QrCodeEncodingOptions {
				Height = height,
				Width = width
			}
		};
		return writer.Write(text);
	}
}
