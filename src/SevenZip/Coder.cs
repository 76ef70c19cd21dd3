using System;
using System.IO;

namespace SevenZip
{
    /// <summary>
    /// Receives the running input and output byte counts while Code runs.
    /// </summary>
    public interface ICodeProgress
	{
		/// <summary>
		/// Callback progress.
		/// </summary>
		/// <param name="inSize">
		/// Size of input stream.
		/// </param>
		/// <param name="outSize">
		/// Size of output stream.
		/// </param>
		void SetProgress(Int64 inSize, Int64 outSize);
	};

	/// <summary>
	/// The CoderPropID enumerates property identifiers.
	/// </summary>
	public enum CoderPropID
    {
		/// <summary>
		/// Default property
		/// </summary>
		DefaultProp = 0,
		/// <summary>
		/// Dictionary size property.
		/// </summary>
		DictionarySize,
		/// <summary>
		/// Values continue from DictionarySize, so UsedMemorySize is 2; append new ids at the end
		/// to keep existing values.
		/// </summary>
		UsedMemorySize,
		Order,
		BlockSize,
		PosStateBits,
		LitContextBits,
		LitPosBits,
		NumFastBytes,
		MatchFinder,
		MatchFinderCycles,
		NumPasses,
		Algorithm,
		NumThreads,
		EndMarker
	}

	public interface ISetCoderProperties
	{
		/// <summary>
		/// propIDs and properties are parallel arrays: each value belongs to the id at the same
		/// index.
		/// </summary>
		void SetCoderProperties(CoderPropID []propIDs, object []properties);
	};

	public interface IWriteCoderProperties
	{
		void WriteCoderProperties(System.IO.Stream outStream);
	}

	public interface ISetDecoderProperties
	{
		void SetDecoderProperties(byte []properties);
	}

	/// <summary>
	/// The sizes are Int64 so that -1 can mark an unknown length.
	/// </summary>
	public interface ICoder
    {
		/// <summary>
		/// Codes streams.
		/// </summary>
		/// <param name="inStream">
		/// Input Stream.
		/// </param>
		/// <param name="outStream">
		/// Output Stream.
		/// </param>
		/// <param name="inSize">
		/// Input Size. -1 if unknown.
		/// </param>
		/// <param name="outSize">
		/// Output Size. -1 if unknown.
		/// </param>
		/// <param name="progress">
		/// Callback progress reference.
		/// </param>
		void Code(System.IO.Stream inStream, System.IO.Stream outStream, Int64 inSize, Int64 outSize, ICodeProgress progress);
	};
}
