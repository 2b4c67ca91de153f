/*
 * Loads a trap prefab, keeps it hidden, and on DestroyObject breaks it apart by tweening its child
 * SpriteRenderers in a style chosen by meffect. CreateObject requests the prefab with
 * InstantiateComplete as callback. That method parents the prefab under TreasureController's
 * RootDestoryObj, scales it by 1.5 when mcounts is 2, and hides it; m_Root must be set before
 * DestroyObject or OnUpdate touch it. Value 25 flings sprites out in arcs while the "ball" ones
 * spin, 26 to 29 lift and turn them, and any other value shrinks them away. DestroyObject zeroes
 * _timer, which OnUpdate counts up for 25 to 29 to start a slow final fall.
 */
using System;
using System.Linq;
using ObviLia;
using UnityEngine;
using FenvoVan;
using gamemcts;
using FenvoVan.Config;
using System.Net.Configuration;
using UnityEngine.UI;
using DG.Tweening;
public class TrapNpcObject
{
    private bool m_bCreateObject = false;
    private GameObject m_Root = null;

    // 当前Idle状态出现的次数
    private int m_nSameIdleNum = 0;
    private int mcounts = 0;
    private int meffect = 0;
    /// <summary>
    /// Counts up by 0.02 per OnUpdate call for effects 25 to 29; the reset in DestroyObject times
    /// the fall from the break-up.
    /// </summary>
    private float _timer = 0.0f;
    public void CreateObject()
    {
        m_bCreateObject = true;

        ResourceLoader.Instance.LoadPrefabs("prefabs/trap_npc",
                                             "",
                                             InstantiateComplete,
                                             "Load",
                                             false,
                                             false,
                                             false,
                                             ignoreResmap: true);

    }

    // 加载Prefab完成
    public void InstantiateComplete(GameObject obj)
    {
        obj.transform.SetParent(TreasureController.Instance.RootDestoryObj.transform);
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = Vector3.zero;

        m_Root = obj;

        if (mcounts == 2)
        {
            m_Root.transform.localScale = 1.5f * Vector3.one;
        }
        else
        {
            m_Root.transform.localScale = Vector3.one;
        }

        // 隐藏
        m_Root.SetActive(false);
    }

    public void DestroyObject()
    {
        _timer = 0.0f;

        Tween tween;
        if (meffect == 25)
        {
            var sorders = m_Root.transform.GetComponentsInChildren<SpriteRenderer>();
            SpriteRenderer[] fallsprite = Array.FindAll<SpriteRenderer>(sorders, item => item.name.Contains("ball"));

            var r = 360 * fallsprite.Length;
            var ai = 0;
            foreach (var fall in fallsprite)
            {

                // Spin grows with index up to r = 360 × ball count for the last ball: with two
                // balls, index 0 turns 720 / 2^0.35 ≈ 565° and index 1 the full 720°, over 4
                // seconds.
                tween = fall.transform.DORotate(Vector3.forward * (Mathf.Pow((ai + 1), 0.35f) / Mathf.Pow((fallsprite.Length), 0.35f)) * r, 4.0f)
                         .SetEase(Ease.OutQuad);
                ai++;
            }

            foreach (var item in sorders)
            {
                // Every sprite, balls included, gets a height in [2, 3 + ball count) and an angle
                // in [30, 60) degrees; the run is height / tan(angle), signed by which side of the
                // parent the sprite sits on, with x 0 counted as left.
                var height = UnityEngine.Random.Range(2.0f, 3.0f + fallsprite.Length);
                var angle = UnityEngine.Random.Range(30.0f, 60.0f);
                var x = height / Mathf.Tan(Mathf.PI / 180.0f * angle);
                var pos = item.transform.localPosition.x > 0 ? 1 : -1;
                var posx = x * pos;

                var a = (height - 8.0f);
                var b = (Mathf.Pow((posx + 2), 2) * 8.0f);
                // Landing height: height 3, angle 45 and a sprite on the right give posx 3, a =
                // -5, b = 25 × 8 = 200, so dheight = 3 − (0.125 − 3) = 5.875.
                var dheight = height + ((a * a) / b + (a/Mathf.Abs(posx) * 1.8f)) * (-1);
                var duration = 1.5f;
                // Each sprite starts at half its peak height with z 0, so the tweens below begin
                // from a known point.
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, height * 0.5f, 0.0f);
                // With two or more balls each sprite first hops (power 4, one jump, 0.525 s) to
                // 65% of its run, then glides to twice the run at dheight over 1.5 s; with fewer
                // balls it glides there directly.
                if (fallsprite.Length >= 2)
                {
                    Tween tween2 = item.transform.DOLocalJump(new Vector3(posx * 0.65f, height, item.transform.localPosition.z), 4.0f, 1, duration * 0.35f).SetEase(Ease.OutQuad)
                    .OnUpdate(() => {

                    })
                    .OnComplete(() => {
                        Tween tween1 = item.transform.DOLocalMove(new Vector3(posx * 2.0f, dheight, item.transform.localPosition.z), duration).SetEase(Ease.OutQuad)
                        .OnUpdate(() => {

                        })
                        .OnComplete(() => {
                            
                        }).SetAutoKill(true);
                        tween1.Play();
                    }).SetAutoKill(true);
                    tween2.Play();
                }
                else {
                    Tween tween1 = item.transform.DOLocalMove(new Vector3(posx * 2.0f, dheight, item.transform.localPosition.z), duration).SetEase(Ease.OutQuad)
                        .OnUpdate(() => {

                        })
                        .OnComplete(() => {
                        }).SetAutoKill(true);
                    tween1.Play();
                }
            }
        }
        else if (meffect == 26 || meffect == 27 || meffect == 28 || meffect == 29)
        {
            var sorders = m_Root.transform.GetComponentsInChildren<SpriteRenderer>();
            // Only "draw" children spin here, on the same power curve over 5 seconds, and not at
            // all for effect 26.
            SpriteRenderer[] fallsprite = Array.FindAll<SpriteRenderer>(sorders, item => item.name.Contains("draw"));

            var r = 360.0f * fallsprite.Length;
            var ai = 0;

            bool bIsRotate = meffect != 26;
            bool Is27 = meffect == 27;

            foreach (var fall in fallsprite)
            {

                if (bIsRotate)
                {
                    tween = fall.transform.DOLocalRotate(Vector3.forward * (Mathf.Pow((ai + 1), 0.35f) / Mathf.Pow((fallsprite.Length), 0.35f)) * r, 5.0f)
                             .SetEase(Ease.OutQuad);
                }
                ai++;
            }

            ai = 0;
            foreach (var item in sorders)
            {
                float Y = 15f, delta_len_y = 0.3f, len_y = 0.8f, rotate = 0.0f, rotate_x = 0.0f, 
                    posx = 0.0f, posy = 0.0f,
                    scalesmall = 1.0f, len_x = 0.0f;

                // 26 to 28 share a rise Y in [7, 15), a base duration Y / [3, 6), a per-turn extra
                // Y / [20, 25) and a small turn of 4.5 to 5.5 degrees; 26 also fans sprites to x
                // 0, -0.425 and 0.425 in turn by index.
                if (meffect == 26)
                {
                    Y = UnityEngine.Random.Range(2.0f, 10.0f) + 5.0f;
                    len_y = Y / UnityEngine.Random.Range(3.0f, 6.0f);
                    delta_len_y = Y / UnityEngine.Random.Range(20.0f, 25.0f);
                    rotate = UnityEngine.Random.Range(4.5f, 5.5f);
                    rotate_x = 0.0f;
                    posx = ai % 3 == 0 ? 0.0f : (ai % 3 == 1 ? -0.5f : 0.5f);
                    posx *= 0.85f;
                    posy = 0.0f;
                    scalesmall = 0.75f;
                }
                else if (meffect == 27)
                {
                    Y = UnityEngine.Random.Range(2.0f, 10.0f) + 5.0f;
                    len_y = Y / UnityEngine.Random.Range(3.0f, 6.0f);
                    delta_len_y = Y / UnityEngine.Random.Range(20.0f, 25.0f);
                    rotate = UnityEngine.Random.Range(4.5f, 5.5f);
                    rotate_x = 0.0f;
                    posx = 0.0f;
                    posy = 0.0f;
                    scalesmall = 0.75f;
                }
                else if (meffect == 28)
                {
                    Y = UnityEngine.Random.Range(2.0f, 10.0f) + 5.0f;
                    len_y = Y / UnityEngine.Random.Range(3.0f, 6.0f);
                    delta_len_y = Y / UnityEngine.Random.Range(20.0f, 25.0f);
                    rotate = UnityEngine.Random.Range(4.5f, 5.5f);
                    rotate_x = 0.0f;
                    posx = 0.0f;
                    posy = 0.0f;
                    scalesmall = 1.4f;
                }
                else if (meffect == 29)
                {
                    Y = UnityEngine.Random.Range(1.5f, 4.6f) + 5.0f;
                    len_y = Y / 2.0f;
                    delta_len_y = 1.0f;
                    // Earlier sprites turn more: with 4 draw sprites, index 0 gets 360° and index
                    // 2 gets (2/4)^0.7 × 360 ≈ 222°, giving rotate_x ≈ 111. Any index at or past
                    // the draw count gets 0, because ai runs over all sprites.
                    rotate = Mathf.Pow(Mathf.Max(fallsprite.Length - ai, 0), 0.7f) / Mathf.Pow(Mathf.Max(fallsprite.Length, 1), 0.7f) * 360.0f;
                    rotate_x = delta_len_y * rotate / 2.0f;
                    posx = 0.0f;
                    posy = 0.0f;
                    scalesmall = 1.0f;
                    len_x = delta_len_y * rotate + 10.0f;
                }

                item.transform.localPosition = new Vector3(item.transform.localPosition.x, Y * 0.5f + posy, 0.0f);

                // All moves share the duration len_y + delta_len_y × rotate / 360; for effect 29,
                // index 0 and Y 8, that is 4 + 1 × 1 = 5 seconds, and tween3 runs delta_len_y
                // longer.
                Tween tween1 = item.transform.DOLocalRotate(Vector3.forward * rotate, len_y + delta_len_y * (rotate / 360.0f)).SetEase(Ease.OutQuad)
                        .OnUpdate(() => {

                        })
                        .OnComplete(() => {

                        }).SetAutoKill(true);

                Tween tween2 = item.transform.DOLocalMove(new Vector3(posx, Y, item.transform.localPosition.z), len_y + delta_len_y * (rotate / 360.0f)).SetEase(Ease.OutQuad)
                         .OnUpdate(() => {

                         })
                         .OnStart(() => {
                             if (Is27)
                             {
                                 var scale = item.transform.localScale;
                                 // For 27 only, the sprite shrinks to 0.75 of the scale it had
                                 // when tween2 started, then returns over another 0.375 s.
                                 item.transform.DOScale(scale * scalesmall, 0.375f).OnComplete(() =>
                                 {
                                     item.transform.DOScale(scale, 0.375f).SetEase(Ease.OutQuad);
                                 }).SetAutoKill(true);
                             }
                         })
                         .OnComplete(() => {

                         }).SetAutoKill(true);

                Tween tween3 = item.transform.DOLocalMove(new Vector3(posx - rotate_x, Y, item.transform.localPosition.z), len_y + delta_len_y * (rotate / 360.0f) + delta_len_y).SetEase(Ease.OutQuad)
                         .OnUpdate(() => {

                         })
                         .OnComplete(() => {

                         }).SetAutoKill(true);

                // A fourth move for 27 heads to (posx + rotate_x, Y + len_x), which is (0, Y)
                // since both offsets stay 0, and lasts one more delta_len_y.
                if (Is27)
                {
                    Tween tween4 = item.transform.DOLocalMove(new Vector3(posx + rotate_x, Y + len_x, item.transform.localPosition.z), len_y + delta_len_y * (rotate / 360.0f) + delta_len_y + delta_len_y).SetEase(Ease.OutQuad)
                             .OnUpdate(() => {

                             })
                             .OnComplete(() => {

                             }).SetAutoKill(true);
                    tween4.Play();
                }

                tween1.Play();
                tween2.Play();
                tween3.Play();
                ai++;
            }
        }
        else
        {
            var sorders = m_Root.transform.GetComponentsInChildren<SpriteRenderer>();
            foreach (var item in sorders)
            {
                // Any other effect value, including the field's initial 0, shrinks every sprite to
                // zero scale in 0.5 s.
                Tween tween1 = item.transform.DOScale(Vector3.zero, 0.5f).SetEase(Ease.InOutQuad);
                tween1.Play();
            }
        }
    }

    /// <summary>
    /// Latest fall tweens for effect 25, kept so the next pass can complete and kill them; the loop
    /// leaves only the last sprite's pair here. The tween1 and tween2 in DestroyObject are separate
    /// locals.
    /// </summary>
    Tween tween1,tween2;
    public void OnUpdate()
    {
        // The && short-circuits, so _timer advances only for effects 25 to 29; about 125 calls of
        // 0.02 add up to the 2.5 passed to UtilMath.IsPassTime.
        if (meffect == 25 && UtilMath.IsPassTime(0, (_timer += 0.02f), 2.5f))
        {
            _timer = 0.0f;

            // Kill(true) jumps the previous tweens to their end before new ones start on the same
            // transforms.
            tween1.Kill(true);
            tween2.Kill(true);

            var sorders = m_Root.transform.GetComponentsInChildren<SpriteRenderer>();
            SpriteRenderer[] fallsprite = Array.FindAll<SpriteRenderer>(sorders, item => item.name.Contains("ball"));

            foreach (var item in sorders)
            {
                var height = -100.0f;

                // Each sprite sinks to local y -100 and turns to 210 + 170 × ball count degrees
                // (550° with two balls) over 20 seconds.
                tween1 = item.transform.DOLocalMove(new Vector3(item.transform.localPosition.x, height, item.transform.localPosition.z), 20.0f).SetEase(Ease.InOutQuad);
                tween2 = item.transform.DORotate(Vector3.forward * (210 + fallsprite.Length * 170.0f), 20.0f);

            }
        }
        else if ((meffect == 26 || meffect == 27 || meffect == 28 || meffect == 29) && UtilMath.IsPassTime(0, (_timer += 0.02f), 2.5f))
        {
            _timer = 0.0f;

            var sorders = m_Root.transform.GetComponentsInChildren<SpriteRenderer>();
            foreach (var item in sorders)
            {
                if ((meffect == 26 || meffect == 27 || meffect == 28))
                {
                    // These fall in world Y rather than local space: to -60 for 26 to 28 and to
                    // -100 for 29, over 40 seconds.
                    var tween = item.transform.DOMoveY(-60, 40.0f);
                    tween.SetEase(Ease.InOutQuad);
                    tween.Play();
                }
                else if ((meffect == 29))
                {
                    var tween = item.transform.DOMoveY(-100, 40.0f);
                    tween.SetEase(Ease.InOutQuad);
                    tween.Play();
                }
            }
        }
    }
}
