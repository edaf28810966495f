/*
 * Shakes and sways a camera rig in FixedUpdate. The static helpers pass a shake strength and decay
 * speed to the registered instance. Shake only stores them, and ShakeEffect applies them each
 * fixed step by offsetting the parent from its resting position while the force fades.
 * MoveCameraCircle moves the camera itself in a small circle while its flag is set, so the two
 * motions stack.
 */
using UnityEngine;

public static class StaticVPHome_CameraEffect
{
    /// <summary>
    /// Null until the component's Start runs, so helpers that use it throw a NullReferenceException
    /// if called before then.
    /// </summary>
    public static VPHome_CameraEffect cameraEffect;//initialize by 'VPHome_CameraEffect.cs'.
    /// <summary>
    /// Multiplies every axis of a shake; for example, EatFoodShake's 0.15 becomes 0.195.
    /// </summary>
    public static float offsetMobile = 1.3f;//for mobile more x offset offset // lower number is more less shake

    public static void WalkShake()
    {
    }

    public static void GrowlShake()
    {
    }

    public static void EatFoodShake()
    {
        cameraEffect.Shake(new Vector3(0.15f * offsetMobile, 0.15f * offsetMobile, 0.15f * offsetMobile), 3);
    }

    public static void BoomShake()
    {
    }

    public static void BigBoomShake()
    {
        cameraEffect.Shake(new Vector3(1f * offsetMobile, 1f * offsetMobile, 1f * offsetMobile), 1.3f);
    }
}

public class VPHome_CameraEffect : MonoBehaviour
{
    private Vector3 restPosition;
    private Vector3 forcePower;
    private float speedShake;
    private bool isCameraCircle;

    void Start()
    {
        StaticVPHome_CameraEffect.cameraEffect = this;
        restPosition = transform.parent.localPosition;

        SetOrthographicSize();
    }

    private void SetOrthographicSize()
    {
        // Aspect is width over height, so the checks run from widest to narrowest and the first
        // match wins; an aspect of 0.5625 fails all four and gets 10.68.
        if (Camera.main.aspect >= 0.75f)//4:3
        {
            Camera.main.orthographicSize = 12.5f;
        }
        else if (Camera.main.aspect >= 0.66f)//3:2
        {
            Camera.main.orthographicSize = 12f;
        }
        else if (Camera.main.aspect >= 0.62f)//16:10
        {
            Camera.main.orthographicSize = 11.45f;
        }
        else if (Camera.main.aspect >= 0.6f)//16:9
        {
            Camera.main.orthographicSize = 11f;
        }
        else//15:9
        {
            Camera.main.orthographicSize = 10.68f;//my original
        }
        
    }

    public void Shake(Vector3 power, float newSpeed)
    {
        forcePower = -power;
        // A new call replaces any shake still fading rather than adding to it.
        speedShake = newSpeed;
    }

    private void ShakeEffect()
    {
        if (Vector3.Distance(forcePower, Vector3.zero) > 0.01f)
        {
            // Each step keeps 1 − fixedDeltaTime·speed of the force; with a 0.02 s step and speed
            // 3 that is 94%, and the offset stops updating once the force is within 0.01 of zero.
            forcePower = Vector3.Lerp(forcePower, Vector3.zero, Time.fixedDeltaTime * speedShake);
            this.transform.parent.localPosition = restPosition + new Vector3(Mathf.Cos(Time.fixedTime * 80) * forcePower.x, Mathf.Cos(Time.fixedTime * 80) * forcePower.y, Mathf.Cos(Time.fixedTime * 80) * forcePower.z);

        }
    }

    public void StartMoveCameraCircle()
    {
        isCameraCircle = true;
    }

    public void StoptMoveCameraCircle()
    {
        isCameraCircle = false;
    }

    public void DisableCameraComponent()
    {
        this.gameObject.GetComponent<Camera>().enabled = false;
    }

    public void EnableCameraComponent()
    {
        this.gameObject.GetComponent<Camera>().enabled = true;
    }

    private void MoveCameraCircle()
    {
        if (isCameraCircle)
        {
            // Radius 0.4 on x and y, one turn about every 6.28 s, with z kept.
            transform.localPosition = new Vector3(Mathf.Sin(Time.fixedTime) * 0.4f, Mathf.Cos(Time.fixedTime) * 0.4f, transform.localPosition.z);
        }
    }

    void FixedUpdate()
    {
        ShakeEffect();
        MoveCameraCircle();
    }
}
