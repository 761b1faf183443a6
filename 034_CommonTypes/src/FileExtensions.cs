/*
 * Builds a table that maps media types to file extensions, filled once by the static constructor
 * the first time the class is used. The outer SortedList is keyed by top-level type such as
 * "image", and each value is a list of (subtype, extension) pairs. So "image/jpeg" is found by
 * indexing the outer list with "image" and scanning its inner list for "jpeg", which gives ".jpg".
 * Extensions are stored with their leading dot. The table is exposed through a public property
 * with a setter, so callers read it and can also change or replace it after it is filled.
 */
using System;
using System.Collections.Generic;
using System.Runtime;

namespace CommonTypes
{
    /// <summary>
    /// All state lives in the single static property, shared by every caller in the process.
    /// </summary>
    public static class FileExtensions
    {
         
        /// <summary>
        /// Outer keys are matched with the default string comparer, so a key in a different case
        /// such as "Image" is not found and the indexer throws KeyNotFoundException. Inner lists
        /// hold repeated extensions, so a lookup by extension is not unique and returns whatever a
        /// scan reaches first. Assigning the property replaces the whole table, and the static
        /// constructor never overwrites an assigned value because it runs before any access.
        /// </summary>
        public static SortedList<string, List<Tuple<string, string>>> Extensions { get; set; }

        /// <summary>
        /// Runs once, before the first access to Extensions. Any exception thrown here, such as one
        /// from a repeated outer key, surfaces as TypeInitializationException and leaves the class
        /// unusable for the rest of the process.
        /// </summary>
        static FileExtensions()
        {
            // The six top-level keys are created empty first because every later Add goes through
            // the indexer, which throws for a key that does not exist yet. The collection
            // initializer calls Add, so repeating a key here would throw.
            Extensions = new SortedList<string, List<Tuple<string, string>>>
         {
             {"application", new List<Tuple<string, string>>()},
             {"audio", new List<Tuple<string, string>>()},
             {"image", new List<Tuple<string, string>>()},
             {"model", new List<Tuple<string, string>>()},
             {"text", new List<Tuple<string, string>>()},
             {"video", new List<Tuple<string, string>>()}
         };
            // Each list keeps insertion order, which is the order a linear scan sees. Several
            // application subtypes map to ".xml", and "application" sorts first among the keys. A
            // reverse lookup from ".xml" that walks keys in order and then each list therefore
            // meets "atom+xml" first.
            Extensions["application"].Add(new Tuple<string, string>("atom+xml", ".xml"));
            Extensions["application"].Add(new Tuple<string, string>("json", ".json"));
            Extensions["application"].Add(new Tuple<string, string>("javascript", ".js"));
            // This pair carries an empty string rather than null as its extension, as do the
            // "example" pair under model and the "cmd" pair under text. Callers get a string back,
            // but one with no dot in it.
            Extensions["application"].Add(new Tuple<string, string>("octet-stream", ""));
            Extensions["application"].Add(new Tuple<string, string>("ogg", ".ogg"));
            Extensions["application"].Add(new Tuple<string, string>("pdf", ".pdf"));
            Extensions["application"].Add(new Tuple<string, string>("postscript", ".ps"));
            Extensions["application"].Add(new Tuple<string, string>("soap+xml", ".xml"));
            Extensions["application"].Add(new Tuple<string, string>("x-woff", ".woff"));
            Extensions["application"].Add(new Tuple<string, string>("xhtml+xml", ".xhtml"));
            Extensions["application"].Add(new Tuple<string, string>("xml-dtd", ".dtd"));
            Extensions["application"].Add(new Tuple<string, string>("xop+xml", ".xml"));
            Extensions["application"].Add(new Tuple<string, string>("zip", ".zip"));
            Extensions["application"].Add(new Tuple<string, string>("x-gzip", ".gzip"));
            Extensions["application"].Add(new Tuple<string, string>("x-bittorrent", ".torrent"));
            Extensions["application"].Add(new Tuple<string, string>("x-tex", ".tex"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.text", ".odt"));
            // The long opendocument subtypes are split across lines only for width. Each statement
            // still adds exactly one pair.
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.text-template", ".ott"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.spreadsheet", ".ods"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.spreadsheet-template", ".ots"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.presentation", ".odp"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.presentation-template", ".otp"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.graphics", ".odg"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.graphics-template", ".otg"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.chart", ".odc"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.chart-template", ".otc"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.image", ".odi"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.image-template", ".oti"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.formula", ".odf"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.oasis.opendocument.formula-template", ".otf"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.text-master", ".odm"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.oasis.opendocument.text-web", ".oth"));
            Extensions["application"]
                .Add(new Tuple<string, string>("vnd.ms-excel", ".xls"));
            Extensions["application"].Add(
                new Tuple<string, string>(
                    "vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    ".xlsx"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.ms-powerpoint", ".ppt"));
            Extensions["application"].Add(
                new Tuple<string, string>(
                    "vnd.openxmlformats-officedocument.presentationml.presentation",
                    ".pptx"));
            Extensions["application"].Add(new Tuple<string, string>("msword", ".doc"));
            Extensions["application"].Add(
                new Tuple<string, string>(
                    "vnd.openxmlformats-officedocument.wordprocessingml.document",
                    ".docx"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.mozilla.xul+xml", ".xul"));
            Extensions["application"].Add(new Tuple<string, string>("vnd.google-earth.kml+xml", ".kml"));
            Extensions["application"].Add(new Tuple<string, string>("x-dvi", ".doc"));
            Extensions["application"].Add(new Tuple<string, string>("x-latex", ".latex"));
            Extensions["application"].Add(new Tuple<string, string>("x-font-ttf", ".ttf"));
            Extensions["application"].Add(new Tuple<string, string>("x-shockwave-flash", ".swf"));
            Extensions["application"].Add(new Tuple<string, string>("x-stuffit", ".sit"));
            // Both "x-stuffit" and "x-sit" give ".sit". A lookup by extension returns "x-stuffit"
            // because it was added first.
            Extensions["application"].Add(new Tuple<string, string>("x-sit", ".sit"));
            Extensions["application"].Add(new Tuple<string, string>("x-rar-compressed", ".rar"));
            Extensions["application"].Add(new Tuple<string, string>("x-tar", ".tar"));
            // "javascript" appears earlier in this list and again under text, so ".js" is
            // reachable from three different full types.
            Extensions["application"].Add(new Tuple<string, string>("x-javascript", ".js"));
            Extensions["application"].Add(new Tuple<string, string>("x-pkcs12", ".p12"));
            Extensions["application"].Add(new Tuple<string, string>("x-pkcs7-certificates", ".p7b"));
            Extensions["application"].Add(new Tuple<string, string>("x-pkcs7-certreqresp", ".p7r"));
            Extensions["application"].Add(new Tuple<string, string>("x-pkcs7-mime", ".p7c"));
            Extensions["application"].Add(new Tuple<string, string>("x-pkcs7-signature", ".p7s"));
            // The audio, video and application lists reuse subtypes such as "ogg", "mp4" and
            // "webm". The subtype alone does not pick an entry; the top-level key must be chosen
            // first.
            Extensions["audio"].Add(new Tuple<string, string>("mp4", ".mp4"));
            Extensions["audio"].Add(new Tuple<string, string>("mpeg", ".mpeg"));
            Extensions["audio"].Add(new Tuple<string, string>("ogg", ".ogg"));
            // Within audio, both "ogg" and "vorbis" give ".ogg". A reverse lookup from ".ogg" here
            // returns "ogg", the earlier entry.
            Extensions["audio"].Add(new Tuple<string, string>("vorbis", ".ogg"));
            Extensions["audio"].Add(new Tuple<string, string>("x-ms-wma", ".wma"));
            Extensions["audio"].Add(new Tuple<string, string>("x-ms-wax", ".wax"));
            Extensions["audio"].Add(new Tuple<string, string>("vnd.rn-realaudio", ".rm"));
            Extensions["audio"].Add(new Tuple<string, string>("vnd.wave", ".wav"));
            Extensions["audio"].Add(new Tuple<string, string>("webm", ".webm"));
            Extensions["image"].Add(new Tuple<string, string>("gif", ".gif"));
            // Both "jpeg" and the next "pjpeg" give ".jpg". A caller looking for the extension
            // ".jpeg" gets no match from this list.
            Extensions["image"].Add(new Tuple<string, string>("jpeg", ".jpg"));
            Extensions["image"].Add(new Tuple<string, string>("pjpeg", ".jpg"));
            Extensions["image"].Add(new Tuple<string, string>("png", ".png"));
            Extensions["image"].Add(new Tuple<string, string>("svg+xml", ".svg"));
            Extensions["image"].Add(new Tuple<string, string>("tiff", ".tiff"));
            Extensions["image"].Add(new Tuple<string, string>("vnd.microsoft.icon", ".ico"));
            Extensions["image"].Add(new Tuple<string, string>("vnd.wap.wbmp", ".wbmp"));
            // Model subtypes also repeat extensions: "vrml" and "x3d+vrml" both give ".wrl", and a
            // reverse lookup returns "vrml" as it comes first.
            Extensions["model"].Add(new Tuple<string, string>("example", ""));
            Extensions["model"].Add(new Tuple<string, string>("iges", ".igs"));
            Extensions["model"].Add(new Tuple<string, string>("mesh", ".msh"));
            Extensions["model"].Add(new Tuple<string, string>("vrml", ".wrl"));
            Extensions["model"].Add(new Tuple<string, string>("x3d+binary", ".x3db"));
            Extensions["model"].Add(new Tuple<string, string>("x3d+vrml", ".wrl"));
            Extensions["model"].Add(new Tuple<string, string>("x3d+xml", ".xml"));
            // In the text list, "x-jquery-tmpl" shares ".html" with "html". A reverse lookup from
            // ".html" in this list therefore returns "html".
            Extensions["text"].Add(new Tuple<string, string>("cmd", ""));
            Extensions["text"].Add(new Tuple<string, string>("css", ".css"));
            Extensions["text"].Add(new Tuple<string, string>("csv", ".csv"));
            Extensions["text"].Add(new Tuple<string, string>("html", ".html"));
            Extensions["text"].Add(new Tuple<string, string>("javascript", ".js"));
            Extensions["text"].Add(new Tuple<string, string>("plain", ".txt"));
            Extensions["text"].Add(new Tuple<string, string>("xml", ".xml"));
            Extensions["text"].Add(new Tuple<string, string>("x-jquery-tmpl", ".html"));
            // The video list repeats "mpeg", "mp4", "ogg" and "webm" from audio. Each gives the
            // same extension in both lists, so an extension alone cannot tell audio from video.
            Extensions["video"].Add(new Tuple<string, string>("mpeg", ".mpeg"));
            Extensions["video"].Add(new Tuple<string, string>("mp4", ".mp4"));
            Extensions["video"].Add(new Tuple<string, string>("ogg", ".ogg"));
            Extensions["video"].Add(new Tuple<string, string>("quicktime", ".mov"));
            Extensions["video"].Add(new Tuple<string, string>("webm", ".webm"));
            Extensions["video"].Add(new Tuple<string, string>("x-ms-wmv", ".wmv"));
            // This is the last entry added. After the constructor returns, nothing in this class
            // changes the table again, but the public setter and the mutable lists let callers do
            // so.
            Extensions["video"].Add(new Tuple<string, string>("x-flv", ".flv"));
        }
    }
}
