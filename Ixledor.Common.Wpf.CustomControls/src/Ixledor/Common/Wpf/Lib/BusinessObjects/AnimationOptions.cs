/*
 * Holds the settings for one animation: the element to animate, the in/out option, the duration,
 * the easing ratios and an optional action to run afterwards. The element actually animated is
 * found from TargetControl by walking up the visual tree TargetParentLevel steps. The acceleration
 * and deceleration setters keep the two ratios summing to at most 1 by shrinking the other one.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Ixledor.Common.Wpf.Lib.Enums;

namespace Ixledor.Common.Wpf.Lib.BusinessObjects
{
    public class AnimationOptions
    {
        private double _accelerationRation;
        private double _decellerationRation;

        public AnimationOptions(FrameworkElement targetControl, AnimationInOutOption inOutOption, double durationSeconds)
        {
            TargetControl = targetControl;
            InOutOption = inOutOption;
            TargetParentLevel = 0;
            TargetControlType = null;
            DurationSeconds = durationSeconds;
            AfterAction = null;
        }

        public FrameworkElement TargetControl { get; set; }
        public AnimationInOutOption InOutOption { get; set; }
        /// <summary>
        /// Only WorkingControl reads this level, because the getter is private; 0 means the target
        /// itself.
        /// </summary>
        public int TargetParentLevel { private get; set; }
        public Type TargetControlType { get; set; }
        public double DurationSeconds { get; set; }
        public AfterAnimationAction AfterAction { get; set; }

        public double AccelerationRatio
        {
            get
            {
                return _accelerationRation;
            }
            set
            {
                if (value > 1)
                    throw new Exception("Acceleration ration value cannot be more then 1.0");

                // Example: with deceleration at 0.5, setting acceleration to 0.7 gives a sum of
                // 1.2, so deceleration drops to 0.3.
                _accelerationRation = value;
                if (_accelerationRation + _decellerationRation > 1)
                    _decellerationRation = 1 - _accelerationRation;
            }
        }
        public double DecellerationRation
        {
            get
            {
                return _decellerationRation;
            }
            set
            {
                if (value > 1)
                    throw new Exception("Decelleration ration value cannot be more then 1.0");

                _decellerationRation = value;
                if (_accelerationRation + _decellerationRation > 1)
                    _accelerationRation = 1 - _decellerationRation;
            }
        }
        /// <summary>
        /// Uses the logical Parent of the working control, not its visual-tree parent, and is null
        /// when that parent is not a Visual.
        /// </summary>
        public Visual ParentControl => WorkingControl.Parent as Visual;

        /// <summary>
        /// Recomputed on every read. At level 1 the result is the target's visual parent, and that
        /// parent must itself have a FrameworkElement parent, or the getter throws.
        /// </summary>
        public FrameworkElement WorkingControl
        {
            get
            {
                var resultControl = TargetControl;
                var parent = VisualTreeHelper.GetParent(resultControl) as FrameworkElement;
                for (var i = 1; i <= TargetParentLevel; i++)
                {
                    resultControl = parent;
                    if (resultControl == null)
                        throw new System.Exception("The target control has no parent in AnimationHelper.SlideRight()!");

                    parent = VisualTreeHelper.GetParent(resultControl) as FrameworkElement;
                    if (parent == null)
                        throw new System.Exception("The target control has no parent in AnimationHelper.SlideRight()!");
                }

                return resultControl;
            }
        }
    }
}
