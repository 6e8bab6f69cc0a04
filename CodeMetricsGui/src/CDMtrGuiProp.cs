using System;
using System.Text;
using System.Security;
using System.Runtime.InteropServices;

namespace CodeMetricsGui
{

    class CDMtrGuiProp
    {
        // コンフィグファイルから情報を取得するAPI
        // arg1 セクション名,　arg2 キー名, arg3 ディフォルトストリング
        // arg4　バッファ, arg5 バッファのサイズ，arg6 ファイル名
        //      ret1 = 0: エラー,　>0: コピーした文字数
        [ DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString") ]
        static extern uint GetPrivateProfileString (
            string lpApplicationName, // points to section name
            string lpKeyName,         // points to key name
            string lpDefault,         // points to default string
            StringBuilder StringBuilder, // points to destination buffer
            uint nSize,               // size of destination buffer
            string lpFileName         // points to initialization filename
            );
        // コンフィグファイルに情報を書き込むためのAPI
        // arg1 セクション名,　arg2 キー名, arg3 プロパティストリング
        // arg4　ファイル名
        // ret1 0: エラー,　それ以外 正常
        [ DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString") ]
        static extern uint WritePrivateProfileString(
            string lpApplicationName, // points to section name
            string lpEntryName,       // points to key name
            string lpEntryString,     // points to string to add
            string lpFileName         // points to initialization filename
            );


        // アプリケーション名はコンストラクタか地からなない場合は、
        // 退避してあるアプリケーション名CDMtrPropSetAppNameから取得する。
        private const int BUFF_SIZE = 1024;
        private String strPropPath;
        private String strAppName;

        // 初期化
        // arg1 保存するファイル名
        // arg2 セクション名
        public CDMtrGuiProp(String strPropPath, String strAppName)
        {
            this.strPropPath  = strPropPath;
            this.strAppName = strAppName;
        }
        
        // アプリケーション名を登録する
        // arg1 セクション名
        public void CDMtrPropSetAppName(String strAppName)
        {
            this.strAppName = strAppName;
        }

        // 属性を読み込む
        // arg1　キー名（属性名）
        // arg2　ディフォルト値
        // ret1　属性の値。
        public String CDMtrPropReadValue(String strKeyName, String strDefault)
        {
            String strRet = strDefault;
            try
            {
                StringBuilder strBuf = new StringBuilder(BUFF_SIZE);
                if (strBuf != null)
                {
                    GetPrivateProfileString(strAppName, strKeyName, strDefault,strBuf, (uint)strBuf.Capacity, strPropPath );
                    strRet = strBuf.ToString();
                }
            }
            catch(Exception ex)
            {
                // 失敗したかアクセス権もありません
                CDMtrGuiDebug.write(ex.ToString());
            }
            return(strRet);
        }

        // 属性を書き込む
        // arg1　キー名（属性名）
        // arg2　値
        // ret1　なし
        public void CDMtrPropValue(String strKeyName, String strVal)
        {
            try
            {
                WritePrivateProfileString(strAppName, strKeyName, strVal, strPropPath );
            }
            catch(SecurityException ex)
            {
                CDMtrGuiDebug.write(ex.ToString());
            }
            catch(Exception ex)
            {
                CDMtrGuiDebug.write(ex.ToString());
            }
        }


        // セクションを削除する
        // 日本語が含まれていると削除できない（理由不明）
        public void CDMtrPropDeleteSection(String strAppName)
        {
        try
            {
                WritePrivateProfileString(strAppName, null, null, strPropPath );
            }
            catch(SecurityException ex)
            {
                CDMtrGuiDebug.write(ex.ToString());
            }
            catch(Exception ex)
            {
                CDMtrGuiDebug.write(ex.ToString());
            }
        }
    }
}
