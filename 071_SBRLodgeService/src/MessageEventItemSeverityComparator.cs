/*
 * Orders message items by severity code, compared after trimming and uppercasing: ERROR sorts
 * before WARNING, and both sort before any other code. Equal codes return 0, and other pairs, such
 * as INFORMATION against anything else, fall back to the supplied string comparer.
 */
using System;
using System.Collections.Generic;

namespace SBRLodge_Service
{
    class MessageEventItemSeverityComparator : IComparer<SBRLibrary.ResponseModel.MessageItem>
    {
        private const string WARNING = "WARNING";
        private const string INFORMATION = "INFORMATION";
        private const string ERROR = "ERROR";

        private readonly IComparer<string> _baseComparer;
        public MessageEventItemSeverityComparator(IComparer<string> baseComparer)
        {
            _baseComparer = baseComparer;
        }

        /// <summary>
        /// Example with an ordinal comparer: "error " against "Warning" gives -1. A null severity
        /// code throws on Trim.
        /// </summary>
        public int Compare(SBRLibrary.ResponseModel.MessageItem x, SBRLibrary.ResponseModel.MessageItem y)
        {
            var val1 = x.MessageEventItemSeverityCode.Trim().ToUpper();
            var val2 = y.MessageEventItemSeverityCode.Trim().ToUpper();
            if (_baseComparer.Compare(val1, val2) == 0)
                return 0;
            if (_baseComparer.Compare(val1, ERROR) == 0) //If any of them is error
                return -1;
            if (_baseComparer.Compare(val2, ERROR) == 0)
                return 1;
            if (_baseComparer.Compare(val1, WARNING) == 0) //If any of them is Warning
                return -1;
            if (_baseComparer.Compare(val2, WARNING) == 0)
                return 1;

            return _baseComparer.Compare(val1, val2);
        }
    }
}
