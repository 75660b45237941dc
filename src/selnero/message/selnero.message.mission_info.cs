/*
 * Describes one task's progress as a protobuf-style message: a scalar id, flag, state and index, a
 * repeated int field of task data, and a raw byte field. Scalars and the byte field are written
 * only after their setter marks them present. Task data is appended element by element.
 * SerializedSize caches the byte total, WriteTo writes fields 1 to 6 in order, and MergeFrom
 * decodes a tag stream into the message passed as _base until it reads tag 0.
 */
using System;
using System.Collections.Generic;

using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message
{
  [Serializable]
  public class Msg_MissionInfo : PacketDistributed{
    public const int taskIdFieldNumber = 1;
    private bool hasTaskId;
    
    int taskId_ = 0;
    public bool HasTaskId {
      get { return hasTaskId; }
    }
    public int TaskId {
      get { return taskId_; }
      set { SetTaskId(value); }
    }
    public void SetTaskId(int value) {
      hasTaskId = true;
      taskId_ = value;
    }

    public const int taskFlagFieldNumber = 2;
    private bool hasTaskFlag;
    
    int taskFlag_ = 0;
    public bool HasTaskFlag {
      get { return hasTaskFlag; }
    }
    public int TaskFlag {
      get { return taskFlag_; }
      set { SetTaskFlag(value); }
    }
    public void SetTaskFlag(int value) {
      hasTaskFlag = true;
      taskFlag_ = value;
    }

    public const int taskStateFieldNumber = 3;
    private bool hasTaskState;
    
    int taskState_ = 0;
    public bool HasTaskState {
      get { return hasTaskState; }
    }
    public int TaskState {
      get { return taskState_; }
      set { SetTaskState(value); }
    }
    public void SetTaskState(int value) {
      hasTaskState = true;
      taskState_ = value;
    }

    public const int taskDataFieldNumber = 4;
    /// <summary>
    /// Backing list for field 4. It grows only through AddTaskData and is exposed to callers
    /// through a read-only view.
    /// </summary>
    private PopsicleList<int> taskData_ = new PopsicleList<int>();
    public IList<int> taskDataList {
      get { return Lists.AsReadOnly(taskData_); }
    }
    public int taskDataCount {
      get { return taskData_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list indexer; this method does no range check of its own.
    /// </summary>
    public int GetTaskData(int index) {
      return taskData_[index];
    }
    public void AddTaskData(int value) {
      taskData_.Add(value);
    }

    public const int taskIndexFieldNumber = 5;
    private bool hasTaskIndex;

    int taskIndex_ = 0;
    public bool HasTaskIndex {
      get { return hasTaskIndex; }
    }
    public int TaskIndex {
      get { return taskIndex_; }
      set { SetTaskIndex(value); }
    }
    public void SetTaskIndex(int value) {
      hasTaskIndex = true;
      taskIndex_ = value;
    }

    public const int taskStringDataFieldNumber = 6;
    private bool hasTaskStringData;
    
    /// <summary>
    /// TaskStringData starts as ByteString.Empty with its presence flag off, so the field is
    /// omitted until SetTaskStringData is called. Calling it with an empty value still marks the
    /// field present.
    /// </summary>
    ByteString taskStringData_ = ByteString.Empty;
    public bool HasTaskStringData {
      get { return hasTaskStringData; }
    }
    public ByteString TaskStringData {
      get { return taskStringData_; }
      set { SetTaskStringData(value); }
    }
    public void SetTaskStringData(ByteString value) {
      hasTaskStringData = true;
      taskStringData_ = value;
    }

    /// <summary>
    /// A value of -1 marks an uncomputed size. The first SerializedSize call stores its total here,
    /// and later calls return that stored total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasTaskId) {
        size += CodedOutputStream.ComputeInt32Size(1, TaskId);
      }
      if (HasTaskFlag) {
        size += CodedOutputStream.ComputeInt32Size(2, TaskFlag);
      }
      if (HasTaskState) {
        size += CodedOutputStream.ComputeInt32Size(3, TaskState);
      }
      {
        // Task data is sized unpacked: each element's varint plus one tag byte, since field 4's
        // tag (32) fits in one byte. Elements 7 and 200 give 1 + 2 data bytes plus 2 tag bytes, 5
        // in total.
        int dataSize = 0;
        foreach (int element in taskDataList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * taskData_.Count;
      }

      if (HasTaskIndex)
      {
          size += CodedOutputStream.ComputeInt32Size(5, TaskIndex);
      }
      if (HasTaskStringData) {
        // Bytes are sized as tag, varint length and payload. A 4-byte TaskStringData adds 1 + 1 +
        // 4 = 6.
        size += CodedOutputStream.ComputeBytesSize(6, TaskStringData);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasTaskId) {
        output.WriteInt32(1, TaskId);
      }
      if (HasTaskFlag) {
        output.WriteInt32(2, TaskFlag);
      }
      if (HasTaskState) {
        output.WriteInt32(3, TaskState);
      }
      // Each element is written with its own field 4 tag rather than as one packed block, matching
      // the sizing above.
      if (taskData_.Count > 0) {
        foreach (int element in taskDataList) {
          output.WriteInt32(4, element);
        }
      }
      if (HasTaskIndex)
      {
          output.WriteInt32(5, TaskIndex);
      }
      if (HasTaskStringData) {
        output.WriteBytes(6, TaskStringData);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_MissionInfo _this = (Msg_MissionInfo)(_base);
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.TaskId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.TaskFlag = input.ReadInt32();
            break;
          }
          case 24: {
            _this.TaskState = input.ReadInt32();
            break;
          }
          // Each tag 32 appends a value, so data already in _base is kept and new values follow
          // it.
          case 32: {
            _this.AddTaskData(input.ReadInt32());
            break;
          }
          case 40:
            {
                _this.TaskIndex = input.ReadInt32();
                break;
            }
          // Tag 50 is field 6 with wire type 2 (6 × 8 + 2), length-delimited. It is read as raw
          // bytes with no text decoding.
          case 50: {
            _this.TaskStringData = input.ReadBytes();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
        return true;
    }
  }
}
