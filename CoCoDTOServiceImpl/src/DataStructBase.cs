/*
 * Wraps a byte array for derived layouts: one constructor adopts the caller's array without
 * copying, the other allocates a zero-filled array of a given length.
 */
#region

using System;

#endregion

namespace CoCoDTOServiceImpl {
	internal class DataStructBase {
		private readonly byte[] buffer;

		protected DataStructBase(byte[] buffer) {
			this.buffer = buffer;
		}

		protected DataStructBase(int bufferLen) {
			buffer = new byte[bufferLen];
		}

		public byte[] Buffer {
			get { return buffer; }
		}

		public int Length {
			get { return buffer.Length; }
		}
	}
}
