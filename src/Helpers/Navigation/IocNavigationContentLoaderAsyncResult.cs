using System;
using System.Threading;

namespace MusicStore.Silverlight.Helpers.Navigation {

	/// <summary>
	/// <see cref="IAsyncResult"/> implementation for <see cref="IocNavigationContentLoader"/> for synchronous result.
	/// </summary>
	public class IocNavigationContentLoaderAsyncResult: IAsyncResult {

		#region Property Result
		private Object result;

		public Object Result {
			get => result;
			set => result = value;
		}
		#endregion

		#region Property AsyncState
		private Object asyncState;

		public Object AsyncState {
			get => asyncState;
			private set => asyncState = value;
		}
		#endregion

		#region Property AsyncWaitHandle
		private WaitHandle asyncWaitHandle;

		public WaitHandle AsyncWaitHandle {
			get => asyncWaitHandle;
			private set => asyncWaitHandle = value;
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of <see cref="IocNavigationContentLoaderAsyncResult"/>.
		/// </summary>
		/// <param name="asyncState">Async state object of this instance.</param>
		public IocNavigationContentLoaderAsyncResult(Object asyncState) {
			AsyncState = asyncState;
			// Created already signaled, so anyone waiting on this handle returns at once, because
			// the work is finished before this object exists.
			AsyncWaitHandle = new ManualResetEvent(initialState: true);
		}

		/// <summary>
		/// Always true, so callers can end the operation on the calling thread instead of waiting
		/// for a callback.
		/// </summary>
		public Boolean CompletedSynchronously {
			get {
				return true;
			}
		}

		public Boolean IsCompleted {
			get {
				return true;
			}
		}
	}
}
