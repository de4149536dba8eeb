/*
 * Shakes the object about its local forward axis for shakeTime seconds, then returns it to its
 * prior pose. ShakingLogo saves the rest rotation and starts the Shake coroutine, which it keeps
 * in shaking so a repeated call can stop it and restore the rest pose first.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 图标晃动：设备标记和人物的图标晃动一下以引起注意
/// </summary>
public class LogoControl : MonoBehaviour
{
    /// <summary>
    /// 晃动时长（秒）
    /// </summary>
    public float shakeTime = 1f;

    /// <summary>
    /// 晃动幅度（度）
    /// </summary>
    public float shakeAngle = 15f;

    private Coroutine shaking;
    private Quaternion restRotation;

    /// <summary>
    /// 晃动图标。正在晃动时再次调用会从头开始，结束后图标回到原来的姿态。
    /// </summary>
    public void ShakingLogo()
    {
        if (null != shaking)
        {
            StopCoroutine(shaking);
            // Restored before the rest pose is read again, so a mid-swing tilt is never saved as
            // the new rest pose.
            transform.localRotation = restRotation;
        }
        restRotation = transform.localRotation;
        shaking = StartCoroutine(Shake());
    }

    private IEnumerator Shake()
    {
        float startTime = Time.time;
        while (Time.time - startTime < shakeTime)
        {
            // Swings about the rest pose, a few times a second.
            float angle = Mathf.Sin((Time.time - startTime) * 25f) * shakeAngle;
            transform.localRotation = restRotation * Quaternion.AngleAxis(angle, Vector3.forward);
            yield return null;
        }
        transform.localRotation = restRotation;
        // Cleared so a later call does not stop or restore for a finished shake.
        shaking = null;
    }
}
