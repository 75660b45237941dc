/*
 * Wraps one client TCP socket. Connect asks the given GetHost for the address and family, opens a
 * stream socket of that family and connects, reporting any failure text through the ref result.
 * Once connected, callers can poll readiness, read Available, and move bytes with Send and Recv,
 * which log socket errors and return UInt32.MaxValue instead of throwing. Close shuts down and
 * releases the socket, then clears it so IsValid turns false. Available, Send and Recv use the
 * socket without a null check, so Connect must succeed first.
 */
using System;
using System.Net.Sockets;
using System.Net;


namespace SHJX_CORE.net
{
    public class SocketObj
{
      /// <summary>
      /// Created by Connect and set to null by a successful Close; the status and poll members
      /// treat null as unusable.
      /// </summary>
      private Socket mSocket;

        private string m_host;
        private int m_port;


        public bool IsValid
        {
            get { return mSocket != null; }
        }

        public bool IsConnected 
        { 
            get { return (mSocket != null && mSocket.Connected); } 
        }
        
        
        public bool IsCanSend()
        {
            if (mSocket == null)
                return false;
            
            // A zero-microsecond Poll returns at once, so this checks writability without
            // blocking.
            return mSocket.Poll(0, SelectMode.SelectWrite);
        }

        public bool IsCanReceive()
        {
            if (mSocket == null)
                return false;
            
            // Also true once the peer has closed the connection; Recv then returns 0.
            return mSocket.Poll(0, SelectMode.SelectRead);
        }
        
        public bool Connect(string ServerIP, int nPort, GetHost host, ref string result)
        {
            m_host = "";
            m_port = nPort;

            try
            {
                string ip;
                AddressFamily family = AddressFamily.InterNetwork;
                // The resolver fills ip and the address family for the new socket; an empty ip
                // makes ServerIP be parsed directly below.
                host.getIPType(ServerIP, nPort, out ip, out family);

                if (string.IsNullOrEmpty(ip))
                    m_host = ip;

                mSocket = new Socket(family, SocketType.Stream,
                    ProtocolType.Tcp);       

                IPEndPoint point = new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(ip) ? ServerIP : ip), nPort);

                EndPoint endpoint = point;
                mSocket.Connect(endpoint);
                
                return true;
            }
            catch (SocketException e)
            {
                result = e.ToString();
            }
            catch (ArgumentOutOfRangeException e)
            {
                result = e.ToString();
            }
            catch (ArgumentNullException e)
            {
                result = e.ToString();
            }
            catch (ObjectDisposedException e)
            {
                result = e.ToString();
            }
            catch (InvalidOperationException e)
            {
                result = e.ToString();
            }
            catch(System.Security.SecurityException e)
            {
                result = e.ToString();
            }
            catch(System.Exception e)
            {
                result = e.ToString();
            }
            
            // If the failure came after the socket was created, mSocket stays set, so IsValid can
            // be true while IsConnected is false.
            return false;
        }
        
        public uint Available()
        {
            return (uint)mSocket.Available;
        }
        
        public uint Send(byte[] buff, uint nLen, SocketFlags flags = SocketFlags.None)
        {
            try { return (uint)mSocket.Send(buff, (int)nLen, flags); }
            catch(SocketException e)
            {
                LogManager.Log("Send消息错误:" + e.ToString(), LogType.Error);
            }
            
            // MaxValue marks a socket error, distinct from a real count such as 0 bytes.
            return UInt32.MaxValue;
        }
        
        public uint Recv(byte[] buff, uint nLen, uint flags = 0)
        {
            try { return (uint)mSocket.Receive(buff, (int)nLen, (SocketFlags)flags); }
            catch(SocketException e)
            {
                LogManager.Log("Recv消息错误:" + e.ToString(), LogType.Error);
            }
            
            return UInt32.MaxValue;
        }
        
        public bool Close(ref string result)
        {
            if (mSocket == null) 
            {
                mSocket = null;
                return true;
            }
            
            try
            {
                // Shutdown only applies to a connected socket; if it fails, the error goes to
                // result and Close still runs.
                if (mSocket.Connected)
                {
                    mSocket.Shutdown(SocketShutdown.Both);
                }
            }
            catch(SocketException e)
            {
                result = e.ToString();
            }
            
            try
            {
                mSocket.Close();
                mSocket = null;
            }
            catch(SocketException e)
            {
                result = e.ToString();
                // mSocket is kept when Close throws, so IsValid stays true.
                return false;
            }
            
            return true;
        }

    };
}
