/*
 * Names signed step offsets for wizard navigation, from one to five steps, where positive values
 * move forward and negative values move back.
 */
namespace FunctionManagement.Presentation.UI.Wizard.Model {
    public static class StepDirection {
        public const int _1_STEP_FORWARD = 1;
        public const int _2_STEPS_FORWARD = 2;
        public const int _3_STEPS_FORWARD = 3;
        public const int _4_STEPS_FORWARD = 4;
        public const int _5_STEPS_FORWARD = 5;

        /// <summary>
        /// Back values mirror the forward ones with the sign negated.
        /// </summary>
        public const int _1_STEP_BACK = -1;
        public const int _2_STEPS_BACK = -2;
        public const int _3_STEPS_BACK = -3;
        public const int _4_STEPS_BACK = -4;
        public const int _5_STEPS_BACK = -5;
    }
}
