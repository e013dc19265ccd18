namespace Tiger_Control_Panel
{
    class axis_class
    {
        //I think this stuff below should be self-exlanatory.
        //I got sick of sending commands to the TIGER WHizzARd and
        //jotting down info about all the connected devices

        public int total_axes_present;
        /// <summary>
        /// Parallel tables of 32 slots: slot j of each array describes the same axis.
        /// </summary>
        public string[] axis_char_dir = new string[32];
        public string[] axis_addr_dir = new string[32];
        public string[] axis_type_dir = new string[32];
        public int[] axis_prop_dir = new int[32];
        /// <summary>
        /// Entries may be null; the tool forms skip them.
        /// </summary>
        public string[] unique_addr;
        public bool isMS2000;
        public string build_name;
    }
}
