// 示例:宿主程序驱动一个虚拟秤插件。
using System;
using System.Collections.Generic;
using Com.Obberex.Hardware.SerialScale.Interface;

namespace Com.Obberex.Hardware.SerialScale.Example
{
    /// <summary>
    /// 虚拟秤插件(VirtualScale):没有设备,秤上的毛重由调用方放置
    /// </summary>
    public class VirtualScaleCom : ISerialScaleCom
    {
        /// <summary>
        /// Per-port simulated state in grams: Gross is on the pan, ZeroPoint is the gross captured
        /// by the last zero, and Tare is the net captured by the last tare.
        /// </summary>
        private class Port
        {
            public SerialScaleConnectInfo Info;
            public int Gross, ZeroPoint, Tare;
        }

        /// <summary>
        /// OpenSerialScale replaces any existing entry, so reopening a port resets its gross, zero
        /// point and tare to 0.
        /// </summary>
        private readonly Dictionary<string, Port> ports = new Dictionary<string, Port>();
        // 转发端口 -> 源端口
        private readonly Dictionary<string, string> forwardings = new Dictionary<string, string>();

        public event GetScaleWeightDelegate OnScaleWeightEvt;
        public event GetSerialConnectionChangedDelegate OnGetSerialConnectionChangedEvt;

        public bool OpenSerialScale(SerialScaleProtocolType protocolType, string comPort, int baudRate)
        {
            // Only VirtualScale with a non-empty port name is accepted; the baud rate is ignored.
            if (protocolType != SerialScaleProtocolType.VirtualScale || string.IsNullOrEmpty(comPort))
            {
                return false;
            }
            ports[comPort] = new Port { Info = new SerialScaleConnectInfo { ComPort = comPort, ProtocolType = protocolType, IsOpened = true } };
            OnGetSerialConnectionChangedEvt?.Invoke(comPort, SerialScaleConnectionType.Connected, protocolType);
            return true;
        }

        public void CloseSerialScale(string comPort)
        {
            ports[comPort].Info.IsOpened = false;
            OnGetSerialConnectionChangedEvt?.Invoke(comPort, SerialScaleConnectionType.DisConnected, SerialScaleProtocolType.VirtualScale);
        }

        public bool OpenSerialScaleForwarding(string forwardingComPort, int baudRate, string sourcePort)
        {
            // Forwarding only records a mapping, and RaiseWeight then repeats each source reading
            // under the forwarding name.
            if (!GetScaleComInfo(sourcePort).IsOpened)
            {
                return false;
            }
            forwardings[forwardingComPort] = sourcePort;
            return true;
        }

        public void CloseSerialScaleForwarding(string forwardingComPort)
        {
            forwardings.Remove(forwardingComPort);
        }

        public SerialScaleConnectInfo GetScaleComInfo(string comPort)
        {
            // Unknown ports get a fresh info object holding only the port name instead of
            // throwing.
            return ports.TryGetValue(comPort, out var port) ? port.Info : new SerialScaleConnectInfo { ComPort = comPort };
        }

        // 放上重量:秤盘上的毛重(克)
        public void Place(string comPort, int grossGram)
        {
            ports[comPort].Gross = grossGram;
            RaiseWeight(comPort);
        }

        public void Tare(string comPort)
        {
            var port = ports[comPort];
            // Tare is measured from the zero point: with zero 0 and gross 1000, tare becomes 1000
            // and the next reading is net 0.
            port.Tare = port.Gross - port.ZeroPoint;
            RaiseWeight(comPort);
        }

        public void Zero(string comPort)
        {
            var port = ports[comPort];
            // Zeroing captures the current gross and clears the tare, so after gross 1500 the
            // reading becomes net 0, tare 0.
            port.ZeroPoint = port.Gross;
            port.Tare = 0;
            RaiseWeight(comPort);
        }

        private void RaiseWeight(string comPort)
        {
            var port = ports[comPort];
            // Net is gross minus zero point minus tare: gross 1500, zero 0 and tare 1000 give 500
            // g. Every reading is reported stable.
            var weight = new SerialScaleWeight { IsStable = true, TareWeightGram = port.Tare, WeightGram = port.Gross - port.ZeroPoint - port.Tare };
            OnScaleWeightEvt?.Invoke(comPort, SerialScaleProtocolType.VirtualScale, weight);
            // The same weight object then goes to each forwarding port whose source is this port.
            foreach (var forwarding in forwardings)
            {
                if (forwarding.Value == comPort)
                {
                    OnScaleWeightEvt?.Invoke(forwarding.Key, SerialScaleProtocolType.VirtualScale, weight);
                }
            }
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: example <port> <forwarding port> <grams>...");
                return 1;
            }
            string port = args[0], forwardingPort = args[1];
            var scale = new VirtualScaleCom();
            scale.OnScaleWeightEvt += (com, type, w) => Console.WriteLine($"{com} {type}: {w.WeightGram} g, tare {w.TareWeightGram} g, stable {w.IsStable}");
            scale.OnGetSerialConnectionChangedEvt += (com, eventType, type) => Console.WriteLine($"{com} {type}: {eventType}");
            Action snapshot = () => Console.WriteLine($"'{port}' opened: {scale.GetScaleComInfo(port).IsOpened}");

            // With VirtualScale, this fails only when the port name is empty.
            var opened = scale.OpenSerialScale(SerialScaleProtocolType.VirtualScale, port, 9600);
            snapshot();
            if (!opened)
            {
                return 1;
            }
            Console.WriteLine($"forward {port} to {forwardingPort}: {scale.OpenSerialScaleForwarding(forwardingPort, 9600, port)}");
            // The first value is placed and then tared, so it acts as the container and later
            // values print net of it.
            scale.Place(port, int.Parse(args[2]));
            scale.Tare(port);
            for (var i = 3; i < args.Length; i++)
            {
                scale.Place(port, int.Parse(args[i]));
            }
            // Zeroing runs before the forwarding is closed, so the final zero reading is printed
            // for both ports.
            scale.Zero(port);
            scale.CloseSerialScaleForwarding(forwardingPort);
            scale.CloseSerialScale(port);
            snapshot();
            return 0;
        }
    }
}
