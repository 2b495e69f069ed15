/*
 * Downloads a file over HTTP on a background thread into memory, with optional Basic credentials,
 * and reports the end through FileLoadingEnded. LoadFile stores the URI and starts a thread
 * running PerformLoading. PerformLoading builds the request, copies the whole body into a
 * MemoryStream, or records a German error message and logs the failure. It then raises the event
 * with the result. Callers read PdfStream, HasErrors, ErrorMessage, SiteURL and FileName once the
 * event has arrived. Every call to PerformLoading resets them first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using TELSAVEL.BaseLib;
using System.IO;

namespace TELSAVEL.Bibliophil {
   public class WebLoader{
      /// <summary>
      /// May stay null. Each Log call is guarded, so without a logger nothing is logged.
      /// </summary>
      public SimpleLog mLogger;
      private string     mUri;
      private string mUserName;
      private string mPassword;
      private Thread     mLoadThread;
      private string mErrorMessage;
      /// <summary>
      /// Holds the entire response body. It is null until a load succeeds and is replaced on each
      /// new load.
      /// </summary>
      private MemoryStream mMemStream;

      public event EventHandler<FileLoadingEndedEventArgs> FileLoadingEnded;

      public WebLoader()
      {
         mUserName = string.Empty;
         mPassword = string.Empty;
         mErrorMessage = string.Empty;
         mMemStream    = null;
         // Sets a process-wide value, so it affects every ServicePointManager-based request in the
         // process, not just this loader.
         ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      }

      public Stream PdfStream { get { return mMemStream; } }
      public string SiteURL { get; private set; }
      public string FileName { get; private set; }
      /// <summary>
      /// Set from the loading thread. Before FileLoadingEnded has fired, this can still report no
      /// error.
      /// </summary>
      public bool   HasErrors { get { return mErrorMessage != string.Empty; } }
      public string ErrorMessage { get { return mErrorMessage; } }


      public void SetLogger( SimpleLog logger )
      {
         mLogger = logger;
      }

      /// <summary>
      /// Returns at once. The outcome is known only when FileLoadingEnded fires.
      /// </summary>
      public void LoadFile( string uri )
      {
         mUri = uri;
         mErrorMessage = string.Empty;
         ThreadStart runner = new ThreadStart( PerformLoading );
         mLoadThread        = new Thread( runner );
         mLoadThread.Name   = "LoadThread";
         mLoadThread.Start();
      }

      /// <summary>
      /// The credentials stay in the fields, so later one-argument calls use them too.
      /// </summary>
      public void LoadFile( string uri, string userName, string password )
      {
         mUserName = userName;
         mPassword = password;
         LoadFile( uri );
      }

      private void PerformLoading()
      {
         FileLoadingResult errResult;
         HttpWebRequest    webReq      = null;
         NetworkCredential networkCred = null;
         CredentialCache   credCache = null;
         WebResponse       webResponse = null;
         HttpWebResponse   httpWebResponse;
         Stream            respStream;
         Uri               u = null;

         // Cleared first, so a failed load does not leave values from an earlier one.
         SiteURL = string.Empty;
         FileName = string.Empty;
         mErrorMessage = string.Empty;
         mMemStream = null;

         try {
            u = new Uri( mUri );
            webReq = (HttpWebRequest) WebRequest.Create( u );

            // SiteURL is the scheme plus the host. FileName is the path part of the URI, without
            // query or host.
            SiteURL = u.Scheme + "://" + webReq.Host;
            FileName = u.AbsolutePath;
            // Credentials are attached only when both user name and password are non-blank.
            if( !string.IsNullOrWhiteSpace( mUserName )
            && !string.IsNullOrWhiteSpace( mPassword ) ) {
               networkCred = new NetworkCredential( mUserName, mPassword );
               credCache = new CredentialCache();
               // Binds the credentials to this URI with the Basic scheme only.
               credCache.Add( u, "Basic", networkCred );
               webReq.PreAuthenticate     = true;
               webReq.Credentials = credCache;
            }
         }
         catch( UriFormatException uriEx ) {
            mErrorMessage = "Der Download der Datei ist fehlgeschlagen.\n\nDie angegebene URL ist fehlerhaft.";
            string lmsg = "Download einer Datei ist fehlgeschlagen. Fehlerhafte URI:\nURI: '" + mUri + "'";
            if( mLogger != null ) mLogger.Log( lmsg, uriEx );
            OnFileLoaded( FileLoadingResult.Failure );
            return;
         }
         catch( Exception ex ) {
            // Covers other setup failures. One example is a URI whose scheme does not create an
            // HttpWebRequest, which makes the cast throw.
            mErrorMessage = "Der Download der Datei ist fehlgeschlagen.\n\nEs ist ein Fehler vom Typ " + ex.GetType().ToString() +" aufgetreten.";
            string lmsg = "Download einer Datei ist fehlgeschlagen.";
            if( mLogger != null ) mLogger.Log( lmsg, ex );
            OnFileLoaded( FileLoadingResult.Failure );
            return;
         }

         try {
            // HTTP error statuses surface as WebException from GetResponse. The body is copied
            // completely before the response is disposed.
            using( webResponse = webReq.GetResponse() ) {
               respStream = webResponse.GetResponseStream();
               mMemStream = new MemoryStream();
               respStream.CopyTo( mMemStream );
               // CopyTo leaves the position at the end. Rewinding lets readers of PdfStream start
               // at the first byte.
               mMemStream.Seek( 0, SeekOrigin.Begin );
               respStream.Close();
            }
         }
         catch( WebException e ) {
            mErrorMessage = "Der Download der Datei ist fehlgeschlagen.";
            // Failure is the default. Only a 401 is reported as AuthorizationRequired, so a
            // handler can tell a missing login apart from other failures.
            errResult     = FileLoadingResult.Failure;
            // Apart from 404 and 401, every status adds the same connection message.
            switch( e.Status ) {
               case WebExceptionStatus.ProtocolError:
                  httpWebResponse = e.Response as HttpWebResponse;
                  if( httpWebResponse != null ) {
                     if( httpWebResponse.StatusCode == HttpStatusCode.NotFound ) {
                        mErrorMessage += "\n\nDie Web-URL wurde nicht gefunden.";
                     }
                     else if( httpWebResponse.StatusCode == HttpStatusCode.Unauthorized ) {
                        mErrorMessage += "\n\nSie haben keine Berechtigung, auf diese Datei zuzugreifen. Die Webseite erwartet eine Authentifizierung.";
                        errResult = FileLoadingResult.AuthorizationRequired;
                     }
                     else {
                        mErrorMessage += "\n\nEs konnte keine Verbindung zur Webseite hergestellt werden.";
                     }
                  }
                  else {
                     mErrorMessage += "\n\nEs konnte keine Verbindung zur Webseite hergestellt werden.";
                  }
                  break;
               case WebExceptionStatus.NameResolutionFailure:
                  mErrorMessage += "\n\nEs konnte keine Verbindung zur Webseite hergestellt werden.";
                  break;
               default:
                  mErrorMessage += "\n\nEs konnte keine Verbindung zur Webseite hergestellt werden.";
                  break;
            }
            // The error response holds the connection until it is closed.
            if( e.Response != null ) e.Response.Close();
            if( mLogger != null ) mLogger.Log( "Download einer Datei ist fehlgeschlagen.\nURL: " + mUri, e  );
            OnFileLoaded( errResult );
            return;
         }
         catch( IOException ioEx ) {
            // The connection broke off while the body was read.
            mErrorMessage = "Der Download der Datei ist fehlgeschlagen.\n\nEs konnte keine Verbindung zur Webseite hergestellt werden.";
            if( mLogger != null ) mLogger.Log( "Download einer Datei ist fehlgeschlagen.\nURL: " + mUri, ioEx );
            OnFileLoaded( FileLoadingResult.Failure );
            return;
         }
         // Reached only when neither catch block returned, so the stream is filled and rewound.
         OnFileLoaded( FileLoadingResult.Success );
      }

      /// <summary>
      /// Called from the loading thread, so handlers run there and not on the thread that called
      /// LoadFile.
      /// </summary>
      private void OnFileLoaded( FileLoadingResult result )
      {
         if( (FileLoadingEnded != null) )
            FileLoadingEnded( this, new FileLoadingEndedEventArgs( result, mUri ) );
      }
   }
      


   /// <summary>
   /// Carries the result and the URI exactly as it was passed to LoadFile.
   /// </summary>
   public class FileLoadingEndedEventArgs : EventArgs {
      private FileLoadingEndedEventArgs()
      {
      }

      public FileLoadingEndedEventArgs( FileLoadingResult result, string docURI )
      : this()
      {
         Result = result;
         DocURI = docURI;
      }


      public FileLoadingResult Result { get; private set; }
      public string            DocURI { get; private set; }
   }
}
