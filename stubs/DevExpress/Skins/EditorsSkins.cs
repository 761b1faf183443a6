// Stand-in for DevExpress.Skins.EditorsSkins: the skin of editors, and the names of its elements.
namespace DevExpress.Skins
{
    public static class EditorsSkins
    {
        public const string SkinRangeTrackBarLeftThumb = "RangeTrackBarLeftThumb";
        public const string SkinRangeTrackBarRightThumb = "RangeTrackBarRightThumb";
        public const string SkinTrackBarThumb = "TrackBarThumb";
        public const string SkinTrackBarTrack = "TrackBarTrack";
        public const string SkinZoomTrackBarZoomInButton = "ZoomTrackBarZoomInButton";
        public const string SkinZoomTrackBarZoomOutButton = "ZoomTrackBarZoomOutButton";

        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Editors", provider);
    }
}
