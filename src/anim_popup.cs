/*
 * Plays a delayed pop-up scale animation. The set_aktif coroutine shrinks scale to 0.01, waits,
 * then arms t. Update grows scale linearly to max_scale over the first third of durasi. For the
 * remaining two thirds it makes a decaying wobble around 1. The position fields are never changed
 * here.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class anim_popup : MonoBehaviour
{
    public anim_popup()
    {
        this.durasi = 1.25f;
        this.jarak_x = 300;
        this.jarak_y = 300;
        this.max_scale = 1.25f;
        this.amp = 200;
        this.scale = 2;
    }

    public virtual void Start()
    {
    }

    public virtual IEnumerator set_aktif(float lama)
    {
        siap = false;
        finished = false;
        scale = 0.01f;
        yield return new WaitForSeconds(lama);
        t = durasi;
        siap = true;
        print("okeeee");
    }

    public virtual void Update()
    {
        if (t > 0)
        {
            t = t - Time.deltaTime;
            if (t < 0)
            {
                t = 0;
                finished = true;
            }

            // tnorm runs from 0 to 3, so the growth phase takes one third of durasi.
            float tnorm = (durasi - t) * 3.0f / durasi;
            if (tnorm <= 1)
            {
                scale = tnorm * max_scale;
            }
            else
            {
                // tn runs from 0 to 1. The phase starts at π/2, so sin is 1 and scale continues
                // from max_scale. The 4π term gives two full swings, and the (1 - tn) factor damps
                // them so scale ends at 1. Example: at tnorm = 2, scale = 1 + 0.5 × 0.25 × 1 =
                // 1.125.
                float tn = (tnorm - 1) / 2;
                float c = Mathf.PI / 2 + tn * 4 * Mathf.PI;
                scale = 1 + (1 - tn) * (max_scale - 1) * Mathf.Sin(c);
            }
        }
    }

    public float px;

    public float py;

    public float durasi;

    public float jarak_x;

    public float jarak_y;

    public float max_scale;

    public float amp;

    public float scale;

    public float pos_x;

    public float pos_y;

    public float t;

    public bool siap;

    public bool finished;
}
