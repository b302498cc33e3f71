namespace GallaRen
{
    /// <summary>
    /// VIEW_COMMAND enumération.
    /// </summary>
    public enum VIEW_COMMAND
    {
        /// <summary>
        /// VIEW_SHOWTREE.
        /// </summary>
        VIEW_SHOWTREE = 1,

        /// <summary>
        /// VIEW_FIRST.
        /// </summary>
        VIEW_FIRST = 2,

        /// <summary>
        /// VIEW_PRE.
        /// </summary>
        VIEW_PRE = 3,

        /// <summary>
        /// VIEW_NEXT.
        /// </summary>
        VIEW_NEXT = 4,

        /// <summary>
        /// VIEW_LAST.
        /// </summary>
        VIEW_LAST = 5,

        /// <summary>
        /// VIEW_PRE_VIEW.
        /// </summary>
        VIEW_PRE_VIEW = 6,

        /// <summary>
        /// VIEW_NEXT_VIEW.
        /// </summary>
        VIEW_NEXT_VIEW = 7,

        /// <summary>
        /// VIEW_ROTATELEFT.
        /// </summary>
        VIEW_ROTATELEFT = 8,

        /// <summary>
        /// VIEW_ROTATERIGHT.
        /// </summary>
        VIEW_ROTATERIGHT = 9,

        /// <summary>
        /// VIEW_ZOOM_OUT.
        /// </summary>
        VIEW_ZOOM_OUT = 10,

        /// <summary>
        /// VIEW_ZOOM_IN.
        /// </summary>
        VIEW_ZOOM_IN = 11,

        /// <summary>
        /// VIEW_FIT_HEIGHT.
        /// </summary>
        VIEW_FIT_HEIGHT = 12,

        /// <summary>
        /// VIEW_FIT_WIDTH.
        /// </summary>
        VIEW_FIT_WIDTH = 13,

        /// <summary>
        /// VIEW_MODE_READE.
        /// </summary>
        VIEW_MODE_READE = 14,

        /// <summary>
        /// VIEW_MODE_TEXT.
        /// </summary>
        VIEW_MODE_TEXT = 15,

        /// <summary>
        /// VIEW_MODE_ALLTXT.
        /// </summary>
        VIEW_MODE_ALLTXT = 16,

        /// <summary>
        /// VIEW_MODE_ZOUT.
        /// </summary>
        VIEW_MODE_ZOUT = 17,

        /// <summary>
        /// VIEW_MODE_ZIN.
        /// </summary>
        VIEW_MODE_ZIN = 18,

        /// <summary>
        /// VIEW_SINGLE.
        /// </summary>
        VIEW_SINGLE = 19,

        /// <summary>
        /// VIEW_MULTIPLE.
        /// </summary>
        VIEW_MULTIPLE = 20,

        /// <summary>
        /// VIEW_PRINT.
        /// </summary>
        VIEW_PRINT = 21,

        /// <summary>
        /// VIEW_SEARCH_PREV.
        /// </summary>
        VIEW_SEARCH_PREV = 22,

        /// <summary>
        /// VIEW_SEARCH_NEXT.
        /// </summary>
        VIEW_SEARCH_NEXT = 23,
    }
}
