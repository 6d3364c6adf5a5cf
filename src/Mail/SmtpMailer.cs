/*
 * Sends one email over a raw SMTP session held in a TcpClient. Callers set the public properties,
 * add MailAttachment values to Files, then call Connect, Send and Disconnect in that order, since
 * Send and Disconnect use the client that Connect opens. Connect reads the greeting, sends HELO
 * and, when LoginUser is not empty, logs in with AUTH LOGIN. Send issues MAIL FROM, RCPT TO and
 * DATA, writes the headers, one body part chosen by IsBodyHtml and each attachment as base64
 * lines, then ends with a lone dot. Each line goes through WriteData, which adds CRLF and encodes
 * with CharSet, and ExpectResponse pairs one write with one read and a substring check of the
 * reply.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Net.Sockets;
using FlashHand.Data;

namespace FlashHand.Mail
{
	public class SmtpMailer
	{
		/// <summary>
		/// Holds one attachment as a bare file name plus its content already converted to base64,
		/// which Send later cuts into 76-character lines.
		/// </summary>
		public struct MailAttachment
		{
			string fileName;
			public string FileName{
				// Only the last path segment is kept, so "docs/a.txt" is stored as "a.txt" and no
				// directory reaches the headers.
				set{fileName=System.IO.Path.GetFileName(value);}
				get{return fileName;}
			}			
			string fileText;
			/// <summary>
			/// The value must already be base64 text, because Send writes it without encoding it
			/// again.
			/// </summary>
			public string FileText{
				set{
					if(value!=fileText){
						fileText=value;
					}
				}
				get{return fileText;}
			}			
			/// <summary>
			/// The buffer is sized from stream.Length, so the stream must report a length, and the
			/// bytes are encoded when the value is built.
			/// </summary>
			public MailAttachment(string ifileName,Stream stream)
			{
				fileName = System.IO.Path.GetFileName(ifileName);
				byte[] bins = new byte[stream.Length];
				stream.Read(bins,0,(int)stream.Length);
				fileText = System.Convert.ToBase64String(bins);
			}
			public MailAttachment(string ifileName,byte[] ibytes)
			{
				fileName = System.IO.Path.GetFileName(ifileName);
				fileText = System.Convert.ToBase64String(ibytes);
			}
			/// <summary>
			/// Opens the file at path, encodes its content to base64 and keeps only the name part
			/// of the path.
			/// </summary>
			public MailAttachment(string path)
			{
				fileName = System.IO.Path.GetFileName(path);
				FileStream fileStream = new FileStream(path,FileMode.Open);
				byte[] bins = new byte[fileStream.Length];
				fileStream.Read(bins,0,(int)fileStream.Length);
				fileText = System.Convert.ToBase64String(bins);
				fileStream.Close();

			}
 
		}
		#region 私有成员


		/// <summary>
		/// Set by Connect and null before that, so calling Send or Disconnect first throws
		/// NullReferenceException.
		/// </summary>
		private TcpClient myTmpClient; 

		string	_ServerIP;
		int _ServerPort;
		//现登录地址
		string _LoginUser;
		string _LoginPassword;
		string _MailFrom;
		string _MailTo;
		string _MailFromName;
		string _MailToName;
		string _MailTitle;
		//邮件内容，采用多行，每行结尾加入CRLF
		string _MailBody;
		string _MailHtmlBody;
		bool _IsBodyHtml;
		//消息编码
		string _CharSet;
		string _TransferEncoding;
		int _Priority;
		//邮件消息
		ArrayList _Files;
		#endregion
		#region 公共属性
		public string ServerIP
		{
			set{_ServerIP=value;}
			get{return _ServerIP;}
		}
		public int ServerPort
		{
			set{_ServerPort=value;}
			get{return _ServerPort;}
		}
		public string LoginUser
		{
			set{_LoginUser=value;}
			get{return _LoginUser;}
		}
		public string LoginPassword
		{
			set{_LoginPassword=value;}
			get{return _LoginPassword;}
		}
		public string MailFrom
		{
			set{_MailFrom=value;}
			get{return _MailFrom;}
		}
		public string MailTo
		{
			set{_MailTo=value;}
			get{return _MailTo;}
		}
		public string MailFromName
		{
			set{_MailFromName=value;}
			get{return _MailFromName;}
		}
		public string MailToName
		{
			set{_MailToName=value;}
			get{return _MailToName;}
		}
		public string MailTitle
		{
			set{_MailTitle=value;}
			get{return _MailTitle;}
		}
		public string MailBody
		{
			set{_MailBody=value;}
			get{return _MailBody;}
		}
		public string MailHtmlBody
		{
			set{_MailHtmlBody=value;}
			get{return _MailHtmlBody;}
		}
		public bool IsBodyHtml
		{
			set{_IsBodyHtml=value;}
			get{return _IsBodyHtml;}
		}
		public string CharSet
		{
			set{_CharSet=value;}
			get{return _CharSet;}
		}
		public string TransferEncoding
		{
			set{_TransferEncoding=value;}
			get{return _TransferEncoding;}
		}
		public int Priority
		{
			set{_Priority=value;}
			get{return _Priority;}
		}
		public IList Files
		{
			get{return _Files;}
		}
		#endregion    

		/// <summary>
		/// Defaults are port 25, CharSet "GB2312", priority 3 and empty strings elsewhere. An empty
		/// LoginUser makes Connect skip authentication.
		/// </summary>
		public SmtpMailer()
		{
			_ServerIP="";
			_ServerPort=25;

			_LoginUser="";	//Auth Login smtp用户基本信息
			_LoginPassword="";
			_MailFrom="";
			_MailTo="";
			_MailFromName="";
			_MailToName="";
			_MailTitle="";
			_MailBody="";
			_MailHtmlBody="";
			_IsBodyHtml=false;
			_CharSet="GB2312";
			_TransferEncoding=StringDecryptor.Decrypt("", 947385263);
			this._Priority =3;
			_Files = new ArrayList();
		}

		/// <summary>
		/// Returns false if the TCP connection fails or if any reply lacks its expected code. In
		/// the second case the TcpClient is left open.
		/// </summary>
		public bool Connect()
		{
			string lCmdStr;

			try
			{
				myTmpClient=new TcpClient(_ServerIP,_ServerPort);
			}
			catch(Exception )
			{
				return false;
			}

			// The greeting is read and discarded, so the next read returns the reply to HELO
			// rather than the banner.
			ReadResponse(myTmpClient.GetStream());		//读取登录成功码

            // The reply must contain "250 ", including its trailing space.
            if (!ExpectResponse(myTmpClient.GetStream(), "HELO [127.0.0.1]", "250 "))
				return false;
			if(_LoginUser!="")		//登录认证处理
			{
                // In the AUTH LOGIN exchange the user name and the password are each sent as
                // base64. Each step must be answered by 334, and 235 confirms the login.
                if (!ExpectResponse(myTmpClient.GetStream(), "AUTH LOGIN", "334"))
					return false;
				lCmdStr = ToBase64(_LoginUser);
				if(!ExpectResponse(myTmpClient.GetStream(),lCmdStr,"334"))
					return false;
				lCmdStr = ToBase64(_LoginPassword);
				if(!ExpectResponse(myTmpClient.GetStream(),lCmdStr,"235"))
					return false;
			}
			
			return true;
		}

        /// <summary>
        /// Writes the whole message in one DATA transaction to the single recipient in MailTo.
        /// </summary>
        public void Send()
        {
            //发送发送人信息
            ExpectResponse(myTmpClient.GetStream(), "MAIL FROM:<" + SingleLine(_MailFrom) + ">", "250");
            ExpectResponse(myTmpClient.GetStream(), "RCPT TO:<" + SingleLine(_MailTo) + ">", "250");
            ExpectResponse(myTmpClient.GetStream(), "DATA", "354");
            WriteData(myTmpClient.GetStream(), "MIME-Version:1.0");
            // DateTime.Now is turned into text using the current culture's format.
            WriteData(myTmpClient.GetStream(), "Date: " + DateTime.Now);
            //接受者和发送者这个比较重要
            WriteData(myTmpClient.GetStream(), "From: " + SingleLine(_MailFromName) + " <" + SingleLine(_MailFrom) + ">");
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1378862810) + SingleLine(_MailTitle));
            WriteData(myTmpClient.GetStream(), "To: " + SingleLine(_MailToName) + " <" + SingleLine(_MailTo) + ">");
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 214048654));
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1860408035) + SingleLine(_MailFrom));
            WriteData(myTmpClient.GetStream(), "X-Priority: " + this._Priority);
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1720846790));
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1218241188) + SingleLine(_TransferEncoding));
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1081100494));
            WriteData(myTmpClient.GetStream(), "");
            WriteData(myTmpClient.GetStream(), "");
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1496023379));
            WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 591283037));
            WriteData(myTmpClient.GetStream(), "");
            // IsBodyHtml decides which of MailBody or MailHtmlBody is sent, and the other is
            // ignored.
            if (!_IsBodyHtml)
            {
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1378149011));
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 118827500) + SingleLine(_CharSet));
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 896657107) + SingleLine(_TransferEncoding));
                WriteData(myTmpClient.GetStream(), "");
                // DotStuffed doubles a leading dot on every body line, so a body line holding only
                // "." is not read as the end of data.
                WriteData(myTmpClient.GetStream(), DotStuffed(_MailBody));
                WriteData(myTmpClient.GetStream(), "");
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 186863891));
                WriteData(myTmpClient.GetStream(), "");
            }
            else
            {
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1812660645));
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1721719918) + SingleLine(_CharSet));
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1670054034) + SingleLine(_TransferEncoding));
                WriteData(myTmpClient.GetStream(), "");
                WriteData(myTmpClient.GetStream(), DotStuffed(_MailHtmlBody));
                WriteData(myTmpClient.GetStream(), "");
                WriteData(myTmpClient.GetStream(), StringDecryptor.Decrypt("", 1071054620));
                WriteData(myTmpClient.GetStream(), "");
            }

            // Each item in Files is cast to MailAttachment, and any other object added through the
            // IList throws InvalidCastException here.
            for (int i = 0; i < _Files.Count; ++i)
            {
                WriteData(myTmpClient.GetStream(), "--NextPart");
                WriteData(myTmpClient.GetStream(), "Content-Type: application/octet-stream;name=" + SingleLine(((MailAttachment)_Files[i]).FileName) + "");
                WriteData(myTmpClient.GetStream(), "Content-Transfer-Encoding: base64");
                WriteData(myTmpClient.GetStream(), "Content-Disposition: attachment;filename=" + SingleLine(((MailAttachment)_Files[i]).FileName) + "");
                WriteData(myTmpClient.GetStream(), "");
                //base64 行不超过 76 个字符
                string fileText = ((MailAttachment)_Files[i]).FileText;
                // Cuts the base64 text into lines of at most 76 characters. For example, 200
                // characters become lines of 76, 76 and 48.
                for (int start = 0; start < fileText.Length; start += 76)
                    WriteData(myTmpClient.GetStream(), fileText.Substring(start, Math.Min(76, fileText.Length - start)));
                WriteData(myTmpClient.GetStream(), "");
            }
            // The closing boundary is written, then the lone "." ends DATA, and a 250 reply means
            // the server took the message.
            WriteData(myTmpClient.GetStream(), "--NextPart--");
            ExpectResponse(myTmpClient.GetStream(), ".", "250");
        }
		/// <summary>
		/// Closes the TcpClient without sending any SMTP command first.
		/// </summary>
		public void Disconnect()
		{
			myTmpClient.Close();
		}

		#region 私有过程

		//发送接受
		protected void WriteData(NetworkStream networkStream,string cmdString)
		{
			byte[] bWrite;
			int orgLen;
			int yetWriteLen;
			int xCycles,yAvailable;
			int intStartPos;

			// CRLF is appended here, so callers pass lines without terminators. The bytes come
			// from GetEncoding(_CharSet), so CharSet must be an encoding name the runtime knows.
			cmdString = cmdString+  "\r\n";		//注意发送都是一行完整的信息
			//获得要发送的数组
			bWrite = System.Text.Encoding.GetEncoding(_CharSet).GetBytes(cmdString.ToCharArray());

			intStartPos=0;
			orgLen=bWrite.Length;
			xCycles=0;
			// Bytes are written in chunks of 75, and the chunk count is rounded up. For 160 bytes,
			// 160/75=2 and 150<160, so there are 3 cycles writing 75, 75 and 10 bytes in order,
			// which puts the same bytes on the wire as one write.
			yAvailable=75;
			yetWriteLen=yAvailable;

			try
			{
				if(orgLen>yAvailable)
				{
					if((orgLen/yAvailable*yAvailable)<orgLen)
						xCycles=orgLen/yAvailable+1;
					else
						xCycles=orgLen/yAvailable;
					for(int i=0;i<xCycles;i++)
					{
						intStartPos=i*yAvailable;
						if(i==xCycles-1)
							yetWriteLen=orgLen-i*yAvailable;
						networkStream.Write(bWrite ,intStartPos,yetWriteLen);
					}
				}
				else
					networkStream.Write(bWrite ,0,bWrite.Length);
			}
			catch(Exception )
			{
			}
		}
		//读取一行数据
		protected string ReadResponse(NetworkStream networkStream)
		{
			string lineString;
			Byte[] lineByte=new Byte[1024];
			int readByte;

			lineString = null;
			// Does one Read of up to 1024 bytes, decoded with Encoding.Default. It returns null
			// when zero bytes arrive, which happens when the server has closed the stream.
			readByte = networkStream.Read(lineByte,0,lineByte.Length);
			if(readByte>0)
				lineString = System.Text.Encoding.Default.GetString(lineByte,0,readByte);
			return lineString;
		}
		//发送接受和判断
		protected bool ExpectResponse(NetworkStream networkStream,string cmdString,string okString)
		{
			string rightString;
			bool retValue;

			rightString = null;
			retValue = false;

			try
			{
				WriteData(networkStream,cmdString);		//发送
				rightString = ReadResponse(networkStream);	//接受
				// This is a plain substring test, so "250" matches anywhere in the reply. A null
				// reply throws here, and the catch turns that into false.
				if(rightString.IndexOf(okString)!=-1)		//比较
					retValue = true;
			}
			catch(Exception )
			{
			}

			return retValue;
		}
		//转为base64编码，对中文很重要
		protected string ToBase64(string DataString)
		{
			byte[] bToEncode;	

			try
			{
				// The bytes come from Encoding.Default, not from CharSet. If encoding throws, the
				// input is returned unchanged, so a null input comes back as null.
				bToEncode= System.Text.Encoding.Default.GetBytes(DataString.ToCharArray());
				DataString= System.Convert.ToBase64String(bToEncode);
			}
			catch(Exception )
			{
			}

			return DataString;
		}
		//以 . 开头的行前再加一个 .，免得被当作数据的结尾
		private static string DotStuffed(string value)
		{
			// Multiline mode makes ^ match at every line start, so "a\n.b" becomes "a\n..b".
			return System.Text.RegularExpressions.Regex.Replace(value, "(?m)^\\.", "..");
		}
		//命令和信头的值只占一行
		private static string SingleLine(string value)
		{
			// A null value is returned as null instead of throwing.
			if(value==null)
				return value;
			return value.Replace("\r","").Replace("\n","");
		}
		#endregion



	}
}
