/*
 * Scales a UI element on pointer events. It grows to hoverScale on enter, goes back to its
 * starting scale on exit, and on click pulses up to pulseScale and back to hover size. Every scale
 * is a multiple of the scale saved in Start. All animations share one coroutine slot, so starting
 * one stops the one that is running.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIButtonPulse : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public float hoverScale = 1.1f;
    public float pulseScale = 1.3f;
    public float animationDuration = 0.1f;

    private Vector3 originalScale;
    private Coroutine scaleCoroutine;

    private void Start()
    {
        originalScale = transform.localScale;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        StartScaleAnimation(originalScale * hoverScale);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StartScaleAnimation(originalScale);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // The pulse is stored in scaleCoroutine, so a hover change stops it and exit restores the scale.
        if (scaleCoroutine != null)
            StopCoroutine(scaleCoroutine);

        scaleCoroutine = StartCoroutine(Pulse());
    }

    private void StartScaleAnimation(Vector3 target)
    {
        if (scaleCoroutine != null)
            StopCoroutine(scaleCoroutine);

        scaleCoroutine = StartCoroutine(ScaleTo(target));
    }

    private IEnumerator ScaleTo(Vector3 target)
    {
        // Starting from the current scale lets a cut-off animation carry on from where it stopped.
        Vector3 start = transform.localScale;
        float timer = 0f;

        while (timer < animationDuration)
        {
            transform.localScale = Vector3.Lerp(start, target, timer / animationDuration);
            timer += Time.deltaTime;
            yield return null;
        }

        // The loop ends before the fraction reaches 1, so the exact target is set here.
        transform.localScale = target;
    }

    private IEnumerator Pulse()
    {
        // Pulse starts at hover size, not the current scale, so a click first jumps there. With
        // scale 1 it goes from 1.1 to 1.3 and back to 1.1 over 0.2 s.
        Vector3 hoverTarget = originalScale * hoverScale;
        Vector3 pulseTarget = originalScale * pulseScale;

        // Scale up
        float timer = 0f;
        while (timer < animationDuration)
        {
            transform.localScale = Vector3.Lerp(hoverTarget, pulseTarget, timer / animationDuration);
            timer += Time.deltaTime;
            yield return null;
        }

        // Scale down
        timer = 0f;
        while (timer < animationDuration)
        {
            transform.localScale = Vector3.Lerp(pulseTarget, hoverTarget, timer / animationDuration);
            timer += Time.deltaTime;
            yield return null;
        }

        transform.localScale = hoverTarget;
    }
}
