using System;
using System.Collections.Generic;
using System.IO;

namespace HTTPServer
{
    /// <summary>
    /// ファイル名の拡張子から Content-Type を求める
    /// </summary>
    public static class MimeHelper
    {
        private const string DEFAULT_TYPE = "application/octet-stream";

        private static readonly Dictionary<string, string> mimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".htm", "text/html" },
            { ".html", "text/html" },
            { ".txt", "text/plain" },
            { ".xml", "text/xml" },
            { ".json", "application/json" },
            { ".zip", "application/zip" },
            { ".gz", "application/gzip" },
            { ".tar", "application/x-tar" },
        };

        /// <summary>
        /// 拡張子に対応する Content-Type を返す。表にない拡張子は application/octet-stream
        /// </summary>
        /// <param name="fileName">ファイル名またはパス</param>
        /// <returns>Content-Type</returns>
        public static string GetMimeType(string fileName)
        {
            string type;
            string extension = Path.GetExtension(fileName ?? string.Empty);
            if (mimeTypes.TryGetValue(extension, out type))
            {
                return type;
            }
            return DEFAULT_TYPE;
        }
    }
}
