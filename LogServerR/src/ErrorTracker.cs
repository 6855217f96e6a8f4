/*
 * An error tracker whose config-loading and error-tracking calls report success without doing any
 * work.
 */
using System;
using System.IO.Compression;

namespace LogServerR
{
    class ErrorTracker
    {
        public ErrorTracker()
        {
        }
        ~ErrorTracker()
        {
        }
        public bool LoadConfig()
        {
            return true;
        }

        /// <summary>
        /// The text is never read, so null also returns true.
        /// </summary>
        public bool TrackError( String text )
        {
            return true;
        }
        
    }
}
