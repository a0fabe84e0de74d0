/*
 * Keeps one shared table of named stopwatches so timings can add up across many calls and be shown
 * in a message box. Start creates a stopwatch the first time a name is used and resumes it after
 * that, so repeated Start/Stop pairs add up their times. Reading ResultString, which Show does,
 * lists every stopwatch in milliseconds and resets each one, so a second read reports zeros.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;

using System.Windows.Forms;

namespace MyProfiler
{
	public static class TimeIt
	{

		/// <summary>
		/// One stopwatch per name, created on first use by Start or Reset( name ) and removed only
		/// by Clear.
		/// </summary>
		private static Dictionary<string, Stopwatch> Result = new Dictionary<string, Stopwatch>();

		#region Methods

		public static void Clear() {

			Result.Clear();

		}

		public static void Reset() {

			foreach( KeyValuePair<string, Stopwatch> pair in Result ) {
				pair.Value.Reset();
			}

		}

		public static void Reset( string name ) {

			if( !Result.ContainsKey( name ) ) {
				Stopwatch watch = new Stopwatch();
				Result.Add( name, watch );
			}

			Result[ name ].Reset();

		}

		public static void Start( string name ) {

			if( !Result.ContainsKey( name ) ) {
				Stopwatch watch = new Stopwatch();
				Result.Add( name, watch );
			}

			Result[ name ].Start();

		}

		public static void Stop( string name ) {

			// Stopping a name that was never started does nothing instead of throwing.
			if( Result.ContainsKey( name ) ) {
				Result[ name ].Stop();
			}

		}

		public static void StopAndShow( string name ) {

			if( Result.ContainsKey( name ) ) {

				Result[name].Stop();

				MessageBox.Show(
					String.Format(
						"{0} : {1}ms\r\n",
						name, Result[ name ].ElapsedMilliseconds ) );

				// Resetting after the display means the next Start on this name counts from zero.
				Result[name].Reset();

			}

		}

		public static void Show() {

			MessageBox.Show( ResultString );

		}


		public static string ResultString {

			get {

				StringBuilder sb = new StringBuilder();
				foreach( KeyValuePair<string, Stopwatch> pair in Result ) {
					sb.AppendFormat(
						"{0} : {1}ms\r\n",
						pair.Key, pair.Value.ElapsedMilliseconds );
					// Stopwatch.Reset also stops a running watch, so reading this property halts
					// and zeroes every timer, including ones still running.
					pair.Value.Reset();
				}

				return sb.ToString();

			}

		}
		#endregion


	}
}
