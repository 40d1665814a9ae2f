using System.Collections.Generic;
using NCMB;

namespace NCMB
{
	/// <summary>
	/// メソッドによって実行される通信の完了時点で処理を実行したい場合に指定するコールバックです
	/// </summary>
	public delegate void NCMBCallback(NCMBException error);

	/// <summary>
	/// メソッドによって実行される通信の完了時点で処理を実行したい場合に指定するコールバックです
	/// </summary>
	/// <param name="count">取得した件数</param>
	/// <param name="error">NCMBExceptionのインスタンス</param>
	public delegate void NCMBCountCallback(int count,NCMBException error);

	/// <summary>
	/// 検索が完了したときに実行したい処理がある場合に指定するデリゲートです
	/// </summary>
	/// <param name="objects">検索の結果取得した、指定したNCMBObject型を継承したクラスのリスト</param>
	/// <param name="error">検索時のエラー情報</param>
	public delegate void NCMBQueryCallback<T>(List<T> objects,NCMBException error);

	/// <summary>
	/// NCMBObject.FetchAsyncメソッドの完了時に実行したい処理がある場合に指定するデリゲートです
	/// </summary>
	/// <param name="obj"> 値を取得したNCMBObject型を継承したクラスのインスタンスが返却されます</param>
	/// <param name="error">NCMBExceptionのインスタンス</param>
	public delegate void NCMBGetCallback<T>(T obj,NCMBException error);

	/// <summary>
	/// ファイルの取得時に実行したい処理がある場合に指定するコールバックです
	/// </summary>
	/// <param name="data">取得したファイルのデータのbyte配列</param>
	/// <param name="error">エラー情報</param>
	public delegate void NCMBGetFileCallback(byte [] data, NCMBException error);

	/// <summary>
	/// スクリプトの実行完了時に実行したい処理がある場合に指定するデリゲートです
	/// </summary>
	/// <param name="data">サーバーからのメッセージのbyte列</param> 
	/// <param name="error">エラー情報</param>
	public delegate void NCMBExecuteScriptCallback(byte[] data, NCMBException error);
}
