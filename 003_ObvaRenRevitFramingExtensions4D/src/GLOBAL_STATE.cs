namespace ObvaRen.Revit.FramingExtensions4D
{
    /// <summary>
    /// What the running command works on and with which tool, set when the command starts.
    /// </summary>
    public static class GLOBAL_STATE
    {
        /// <summary>
        /// The kind of frame host.
        /// </summary>
        public enum FRAME_HOST_TYPES
        {
            /// <summary>
            /// A wall.
            /// </summary>
            None,

            /// <summary>
            /// A wood floor: the configuration trees show floor pictures and no wall connections.
            /// </summary>
            WOOD
        }

        /// <summary>
        /// The framing tools of the suite.
        /// </summary>
        public enum TOOL_TYPES
        {
            WOOD,
            STEEL,
            CONCRETE
        }

        /// <summary>
        /// The kind of frame host the running command works on; None (a wall) by default.
        /// </summary>
        public static FRAME_HOST_TYPES FRAME_HOST_TYPE { get; set; }

        /// <summary>
        /// The framing tool that runs; the wood tool by default.
        /// </summary>
        public static TOOL_TYPES TOOL_TYPE { get; set; }

        /// <summary>
        /// Smart walls are on: host layers link to wall types instead of framing configurations.
        /// </summary>
        public static bool SMART_WALLS { get; set; }

        /// <summary>
        /// The steel (metal) framing tool runs.
        /// </summary>
        public static bool IsSteelTool()
        {
            return TOOL_TYPE == TOOL_TYPES.STEEL;
        }

        /// <summary>
        /// The wood framing tool runs.
        /// </summary>
        public static bool IsWoodTool()
        {
            return TOOL_TYPE == TOOL_TYPES.WOOD;
        }

        /// <summary>
        /// The (precast) concrete tool runs.
        /// </summary>
        public static bool IsConcreteTool()
        {
            return TOOL_TYPE == TOOL_TYPES.CONCRETE;
        }
    }
}
