/*
 * Declares callback shapes for HTTP responses, one with a text body and one with raw bytes, each
 * with a status code and error.
 */
using UnityEngine;
using NCMB.Internal;

namespace NCMB
{
		internal delegate void HttpClientCallback(int statusCode,string responseData, NCMBException e);
		internal delegate void HttpClientFileDataCallback(int statusCode,byte[] responseData,NCMBException e);
}
