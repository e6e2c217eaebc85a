namespace protobufdata
{
    public partial class Param
    {
        public partial class Dialog
        {
            /// <summary>
            /// Values of mode as DialogBlocker reads them: ARROW passes only clicks inside the hit
            /// rect on, NONE passes every click on, DARK takes every click.
            /// </summary>
            public static class DialogMode
            {
                public const int ARROW = 0;
                public const int NONE = 1;
                public const int DARK = 2;
            }
        }
    }
}
