/*
 * Combines an optional OpenServer integer, a repeated list of Msg_PreFightInfo messages and an
 * optional RetCode into one PacketDistributed protocol buffer message. The list is stored in
 * infos_, grows through AddInfos, and is exposed read-only through infosList. SerializedSize and
 * WriteTo walk the fields in order 1, 2, 3 and write each list entry as a length-prefixed nested
 * message. IsInitialized defers to every entry. MergeFrom appends a newly read Msg_PreFightInfo
 * for each tag 18, so merging into an instance that already has entries extends its list.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;

namespace selnero.message {
      [System.Serializable]
      public class GCGangPreFightRet : PacketDistributed {

            public const int openServerFieldNumber  = 1;
            private bool hasOpenServer;
            public bool HasOpenServer {
                  get { return hasOpenServer; }
            }
            public int OpenServer {
                  get { return openServer_; }
                  set { SetOpenServer(value); }
            }
            public void SetOpenServer(int value) {
                  hasOpenServer = true;
                  openServer_ = value;
            }
            public const int infosFieldNumber  = 2;
            /// <summary>
            /// Callers get a read-only wrapper over infos_, so any change to the list must go
            /// through AddInfos.
            /// </summary>
            public IList<selnero.message.Msg_PreFightInfo> infosList {
                  get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(infos_); }
            }
            public int infosCount {
                  get { return infos_.Count; }
            }
            /// <summary>
            /// index must lie between 0 and infosCount minus 1.
            /// </summary>
            public selnero.message.Msg_PreFightInfo GetInfos(int index) {
                  return infos_[index];
            }

            /// <summary>
            /// Appends in call order. The same object may be added more than once, and it is then
            /// written once for each addition.
            /// </summary>
            public void AddInfos(selnero.message.Msg_PreFightInfo value) {
                  infos_.Add(value);
            }
            public const int retCodeFieldNumber  = 3;
            private bool hasRetCode;
            public bool HasRetCode {
                  get { return hasRetCode; }
            }
            public int RetCode {
                  get { return retCode_; }
                  set { SetRetCode(value); }
            }
            public void SetRetCode(int value) {
                  hasRetCode = true;
                  retCode_ = value;
            }
            public override int SerializedSize() {
                  int size = memoizedSerializedSize;
                  if (size != -1) return size;

                  size = 0;
                  if (HasOpenServer) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OpenServer);
                  }
                  // Each entry costs a tag, a varint length and the body. A 5-byte entry adds 1 +
                  // 1 + 5 = 7, and a 200-byte entry needs a 2-byte length, adding 203.
                  foreach (selnero.message.Msg_PreFightInfo element in infosList) {
                        int msgSize = element.SerializedSize();
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
                  }
                  if (HasRetCode) {
                        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, RetCode);
                  }
                  memoizedSerializedSize = size;
                  return size;
            }
            public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
                  int size = SerializedSize();
                  if (HasOpenServer) {
                        output.WriteInt32(1, OpenServer);
                  }
                  foreach (selnero.message.Msg_PreFightInfo element in infosList) {
                        // Field 2 with wire type LengthDelimited produces tag 18, the value
                        // MergeFrom matches. The length must come before the body so the reader
                        // knows where the entry ends.
                        output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
                        output.WriteRawVarint32((uint)element.SerializedSize());
                        element.WriteTo(output);
                  }
                  if (HasRetCode) {
                        output.WriteInt32(3, RetCode);
                  }
            }
            public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
                  GCGangPreFightRet _it = (GCGangPreFightRet)_base;
                  while (true) {
                        uint tag = input.ReadTag();
                        switch (tag) {
                        case 0: {
                              return _it;
                        }
                        case 8: {
                              _it.OpenServer = input.ReadInt32();
                              break;
                        }
                        // Tag 18 is field 2 shifted left three bits plus wire type 2. ReadMessage
                        // consumes the length prefix and decodes exactly that many bytes into
                        // subBuilder.
                        case 18: {
                              selnero.message.Msg_PreFightInfo subBuilder = new global::selnero.message.Msg_PreFightInfo();
                              input.ReadMessage(subBuilder);
                              _it.AddInfos(subBuilder);
                              break;
                        }
                        case 24: {
                              _it.RetCode = input.ReadInt32();
                              break;
                        }
                        }
                  }
            }
            /// <summary>
            /// An empty list yields true, and any entry that reports false makes the whole message
            /// false.
            /// </summary>
            public override bool IsInitialized() {
                  foreach (Msg_PreFightInfo item in infosList) {
                        if (!item.IsInitialized()) return false;
                  }
                  return true;
            }

            private int openServer_ = 0;
            /// <summary>
            /// Owned by this message and filled only through AddInfos.
            /// </summary>
            private PopsicleList<selnero.message.Msg_PreFightInfo> infos_ = new PopsicleList<selnero.message.Msg_PreFightInfo>();
            private int retCode_ = 0;
            private int memoizedSerializedSize = -1;

            public GCGangPreFightRet() {
            }
      }
}
