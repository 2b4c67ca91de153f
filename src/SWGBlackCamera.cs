/*
 * Fades a black mask Image in and back out, counting frames. StartFade resets the state, sets the
 * targets and starts fading in. Update then steps the alpha up to the end value, holds it for a
 * number of frames, and steps it down to zero before deactivating the object. End skips straight
 * to the hold. Because the phases form an else-if chain, only one acts per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SWGBlackCamera : MonoBehaviour
{
	private bool mFadeIn = false;
	private bool mFadeOut = false;
	private bool mFadeStay = false;
	private int mStartAlpha = 0;
	private int mEndAlpha = 200;
	private int mFadeInFrame = 1;
	private int mFadeOutFrame = 1;
	private int mFadeInIndex = 0;
	private int mFadeOutIndex = 0;
	private int mFadeStayIndex = 0;
	private int mFadeStayFrame = 1;
	private int mFadeInStep = 0;
	private int mFadeOutStep = 0;
	private Image mImage;
	private Color32 mColor = Color.black;

	public void StartFade(int fadeIn, int fadeOut, int stayFrame, int endValue)
	{
		this.ResetState();

		this.mEndAlpha = endValue;
		this.mFadeInFrame = fadeIn;
		this.mFadeOutFrame = fadeOut;
		this.mFadeStayFrame = stayFrame;
		// Integer division: endValue 200 over 30 frames gives a step of 6, so alpha reaches 198
		// and is clamped to 200 on the next update.
		this.mFadeInStep = this.mEndAlpha / this.mFadeInFrame;
		this.mFadeOutStep = this.mEndAlpha / this.mFadeOutFrame;

		if(this.mImage == null)
		{
			// The mask is looked up once and cached for later fades.
			this.mImage = this.transform.Find("PreviewUICamera/mask").GetComponent<Image>();
		}
		
		this.mColor.a = 0;
		this.mImage.color = this.mColor;

		this.mFadeIn = true;
	}

	private void ResetState()
	{
		this.mFadeIn = false;
		this.mFadeOut = false;
		this.mFadeStay = false;
		this.mStartAlpha = 0;
		this.mEndAlpha = 200;
		this.mFadeInFrame = 1;
		this.mFadeOutFrame = 1;
		this.mFadeInIndex = 0;
		this.mFadeOutIndex = 0;
		this.mFadeStayIndex = 0;
		this.mFadeStayFrame = 1;
		this.mFadeInStep = 0;
		this.mFadeOutStep = 0;
	}

	public void End()
	{
		this.mFadeInIndex = this.mEndAlpha;
		this.mFadeIn = false;
		// The fade-out length is fixed at about 15 frames, whatever fadeOut StartFade was given.
		this.mFadeOutStep = this.mEndAlpha / 15;

		this.mFadeStay = true;
		this.mFadeStayIndex = 0;
		this.mFadeOutIndex = (byte)this.mEndAlpha;
	}

	void Update()
	{
		if(this.mFadeIn)
		{
			this.mFadeInIndex = this.mFadeInIndex + this.mFadeInStep;

			if(this.mFadeInIndex > this.mEndAlpha)
			{
				this.mFadeInIndex = this.mEndAlpha;
				this.mFadeIn = false;
				this.mFadeStay = true;
				this.mFadeStayIndex = 0;
				this.mFadeOutIndex = (byte)this.mEndAlpha;
			}

			// The byte cast keeps only the low 8 bits, so end values above 255 wrap around.
			this.mColor.a = (byte)this.mFadeInIndex;
			this.mImage.color = this.mColor;
		}
		else if (this.mFadeOut)
		{
			this.mFadeOutIndex = this.mFadeOutIndex - this.mFadeOutStep;

			if (this.mFadeOutIndex < this.mStartAlpha)
			{
				this.mFadeOutIndex = this.mStartAlpha;
				this.ResetState();
				this.gameObject.SetActive(false);
			}

			this.mColor.a = (byte)this.mFadeOutIndex;
			this.mImage.color = this.mColor;
		}
		else if (this.mFadeStay)
		{
			this.mFadeStayIndex++;
			// The hold lasts stayFrame + 1 updates, because the counter must exceed stayFrame
			// before fade-out starts.
			if(this.mFadeStayIndex > this.mFadeStayFrame)
			{
				this.mFadeStayIndex = 0;
				this.mFadeStay = false;
				this.mFadeOut = true;
			}
		}
	}
}
