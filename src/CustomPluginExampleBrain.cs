using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Example which shows how to animate using a custom plugin
/// </summary>
public class CustomPluginExampleBrain : MonoBehaviour
{
    public Text txtCustomRange;

    // CustomRange is just an example.
    // You can use this to store your custom values
    CustomRange customRange = new CustomRange(0, 10);

    private static CustomRangePlugin customRangePlugin = new CustomRangePlugin();

    // Use this for initialization
    void Start()
    {
        // Tweens customRange from (0,10) to (20,100) over 4 seconds through the custom plugin. The
        // getter and setter lambdas are needed because CustomRange is a struct, so the field must
        // be reassigned each step.
        DOTween.To(customRangePlugin, () => customRange, x => customRange = x, new CustomRange(20, 100), 4);
    }

    // Update is called once per frame
    void Update()
    {
        // Shows min and max on two lines every frame. txtCustomRange must be assigned or this
        // throws each frame.
        txtCustomRange.text = customRange.min + "\n" + customRange.max;
    }
}
/// <summary>
/// Structure used as target object
/// </summary>
public struct CustomRange
{
    public float min;
    public float max;
    public CustomRange(float min, float max){
        this.min = min;
        this.max = max;
    }
    /// <summary>
    /// These component-wise operators are what the plugin uses for relative end values and for
    /// change values.
    /// </summary>
    public static CustomRange operator +(CustomRange c1, CustomRange c2){
        return new CustomRange(c1.min + c2.min, c1.max + c2.max);
    }
    public static CustomRange operator -(CustomRange c1, CustomRange c2){
        return new CustomRange(c1.min - c2.min, c1.max - c2.max);
    }
}
/// <summary>
/// Custom tween plugin.
/// It handles a CustomRange structure as a range of 2 values (min and max) and tweens from one CustomRange to another.
/// </summary>
public class CustomRangePlugin : ABSTweenPlugin<CustomRange, CustomRange, NoOptions>
{
    /// <summary>
    /// This is were you set the correct values based on the previously stored settings
    /// when you are re-using the tween.
    /// </summary>
    public override void Reset(TweenerCore<CustomRange, CustomRange, NoOptions> t)
    {
        // Leave same as execution type, unless you know what you are doing
    }

    /// <summary>
    /// This is called when the tween is set up, 
    /// And is where you should initialise start values,
    /// set the ease and set the end value if it's relative
    /// </summary>
    public override void SetFrom(TweenerCore<CustomRange, CustomRange, NoOptions> t, bool isRelative)
    {
        // For a From tween, the value the tween was created with becomes the start. The current
        // value becomes the end. Example: current (0,10) and given (20,100) give start (20,100)
        // and end (0,10). If relative, the start is (20,110).
        CustomRange from = t.endValue;
        // Swap values: the startValue must become the previous endValue,
        // and the endValue must become the current value
        t.endValue = t.getter();
        t.startValue = isRelative ? t.endValue + from : from;
        // Applies the start value at once, so the target jumps to it before the first update.
        t.setter(t.startValue);
    }

    /// <summary>
    /// This is optional, and should the opposite of ConvertToStartValue.
    /// Can be left blank, but it's worth doing it in most cases
    /// so that the settings can be smoothly stored by DOTween
    /// </summary>
    public override CustomRange ConvertToStartValue(TweenerCore<CustomRange, CustomRange, NoOptions> t, CustomRange value)
    {
        // Start and end share the CustomRange type, so no conversion is needed.
        return value;
    }

    /// <summary>
    /// This is called to set the end value in case it's relative to the start value
    /// </summary>
    public override void SetRelativeEndValue(TweenerCore<CustomRange, CustomRange, NoOptions> t)
    {
        t.endValue = t.startValue + t.endValue;
    }

    /// <summary>
    /// This should should set the type of t.changeValue with
    /// the difference between the start and end value
    /// </summary>
    public override void SetChangeValue(TweenerCore<CustomRange, CustomRange, NoOptions> t)
    {
        // Example: end (20,100) minus start (0,10) gives a change of (20,90).
        t.changeValue = t.endValue - t.startValue;
    }

    /// <summary>
    /// Return the "length" of the tween when it has speed set as SpeedBased
    /// </summary>
    public override float GetSpeedBasedDuration(NoOptions options, float unitsXSecond, CustomRange changeValue)
    {
        return (float)System.Math.Sqrt(changeValue.min * changeValue.min + changeValue.max * changeValue.max) / unitsXSecond;
    }

    /// <summary>
    /// This should set the T t.setter, associating it with the given tween, 
    /// and also evaluate the ease and update the tween
    /// </summary>
    /// <param name="options">Plugin options</param>
    /// <param name="t">Tween object, which can be used to set values 
    /// (like DOTween.Ease/easeOvershootOrAmplitude/easePeriod for example)</param>
    /// <param name="isRelative">TRUE if the end value of the tween is relative</param>
    /// <param name="getter">Delegate to get current tweened value</param>
    /// <param name="setter">Delegate to set the result of TweenerCore.ABSTweenPlugin.EvaluateAndApply in 
    /// the instance or static field targeted by the tween</param>
    /// <param name="elapsed">Elapsed time percentage between 0 and 1. 
    /// Depends whether the tween has Ease.INTERNAL_Custom or not:
    /// - NOT USING IT: it's the same of the previous TweenerCore.ABSTweenPlugin.EvaluateAndApply elapsed parameters,
    /// can be a value between 0 and duration when tween has loops 
    /// (important to know for plugins that use DOUpdate),
    /// or between 0 and 1 if there are no loops
    /// - USING IT: it has already been evaluated, and so should be used literally as a multiplier 
    /// for your tween values</param>
    /// <param name="startValue">Tween start value</param>
    /// <param name="changeValue">Tween change value (endValue - startValue)</param>
    /// <param name="duration">Tween duration</param>
    /// <param name="usingInversePosition">True if the tween is using inverse position</param>
    /// <param name="updateNotice">Used by some plugins to know what's happening</param>
    public override void EvaluateAndApply(NoOptions options, Tween t, bool isRelative, DOGetter<CustomRange> getter, DOSetter<CustomRange> setter, float elapsed, CustomRange startValue, CustomRange changeValue, float duration, bool usingInversePosition, UpdateNotice updateNotice)
    {
        // startValue is a struct parameter, so adding to it below leaves the tween's stored start
        // untouched. Example: start (0,10), change (20,90) and eased 0.5 give (10,55).
        float newPercentage = DG.Tweening.Core.Easing.EaseManager.Evaluate(t, elapsed, duration, t.easeOvershootOrAmplitude, t.easePeriod);
        startValue.min += changeValue.min * newPercentage;
        startValue.max += changeValue.max * newPercentage;
        setter(startValue);
    }
}
