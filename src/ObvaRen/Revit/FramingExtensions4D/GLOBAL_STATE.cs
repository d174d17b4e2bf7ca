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
            WOOD,

            /// <summary>
            /// A roof: the framing tree names its plates and rafters for a roof.
            /// </summary>
            ROOF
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

        /// <summary>
        /// The frame host is a roof.
        /// </summary>
        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FRAME_HOST_TYPES.ROOF;
        }

        /// <summary>
        /// The host word of the running command ("Wall", "Floor" or "Roof") in the user's
        /// language, as in the "Wall Framing" caption.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FRAME_HOST_TYPES.WOOD:
                    return Ac.Mui.Localization.GetString("globalCaptionFloor", "Floor");
                case FRAME_HOST_TYPES.ROOF:
                    return Ac.Mui.Localization.GetString("globalCaptionRoof", "Roof");
                default:
                    return Ac.Mui.Localization.GetString("globalCaptionWall", "Wall");
            }
        }
    }
}
