/*
 * Drives a delayed fly-in animation. The set_aktif coroutine puts the object at its start pose,
 * waits, then arms the countdown t. Update then moves pos_x and pos_y linearly from (jarak_x,
 * jarak_y) to zero, adds a sine arc of height amp on y, and shrinks scale from start_scale to 1.
 * The results are left in public fields; this class never applies them to a transform.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class anim_move : MonoBehaviour
{
    public anim_move()
    {
        this.durasi = 0.5f;
        this.jarak_x = 300;
        this.jarak_y = 300;
        this.start_scale = 2;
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
        scale = start_scale;
        pos_x = jarak_x;
        pos_y = jarak_y;
        yield return new WaitForSeconds(lama);
        t = durasi;
        siap = true;
    }

    public virtual void Update()
    {
        // A t of zero or less means idle, so nothing changes until set_aktif arms t.
        if (t > 0)
        {
            t = t - Time.deltaTime;
            // Clamping to zero makes tnorm exactly 1 on the last frame, which lands the pose on
            // (0, 0) at scale 1.
            if (t < 0)
            {
                t = 0;
                finished = true;
            }

            // Example with the defaults: at t = 0.25, tnorm is 0.5, pos_x is 150, pos_y is 150 +
            // 200 × sin(π/2) = 350, and scale is 1.5.
            float tnorm = (durasi - t) / durasi;
            float sinT = tnorm * Mathf.PI;
            pos_x = jarak_x - tnorm * jarak_x;
            pos_y = jarak_y - tnorm * jarak_y + amp * Mathf.Sin(sinT);
            scale = start_scale - tnorm * (start_scale - 1);
        }
    }

    public float durasi;

    public float jarak_x;

    public float jarak_y;

    public float start_scale;

    public float amp;

    public float scale;

    public float pos_x;

    public float pos_y;

    public float t;

    public bool siap;

    public bool finished;
}
