// Part of the System.Management stand-in (see Management.cs): the instances of the WMI classes the program
// asks for, read from this machine: Win32_Processor (ProcessorId as Windows builds it, from /proc/cpuinfo),
// Win32_ComputerSystemProduct, Win32_BaseBoard, Win32_BIOS, Win32_MotherboardDevice (/sys/class/dmi/id,
// /etc/machine-id), Win32_DiskDrive and Win32_PhysicalMedia (/sys/block), Win32_Printer (the printers CUPS
// knows). A value this machine does not give is null; other classes have no instances.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;

namespace System.Management
{
    internal static class MachineInfo
    {
        // /proc/cpuinfo flag names of the CPUID(1) EDX bits 0..31 ("" for reserved bits).
        private static readonly string[] EdxFlags = "fpu vme de pse tsc msr pae mce cx8 apic  sep mtrr pge mca cmov pat pse36 pn clflush  dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe".Split(' ');

        internal static List<ManagementBaseObject> Instances(string className)
        {
            var list = new List<ManagementBaseObject>();
            // An unlisted class gives an empty list here, where WMI lists that class's instances
            // or throws ManagementException for an unknown class.
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    // Makes one instance, from the first processor block, with only ProcessorId;
                    // WMI gives one per processor, with Name, Manufacturer and more.
                    list.Add(Item("ProcessorId", ProcessorId()));
                    break;
                case "win32_computersystemproduct":
                    list.Add(Item("Caption", "Computer System Product", "Name", Dmi("product_name"), "Vendor", Dmi("sys_vendor"),
                        "IdentifyingNumber", Dmi("product_serial"), "UUID", Dmi("product_uuid") ?? MachineUuid()));
                    break;
                case "win32_motherboarddevice":
                    list.Add(Item("Caption", "Motherboard", "Name", "Motherboard", "Description", "Motherboard", "Status", "OK", "SystemName", Environment.MachineName));
                    break;
                case "win32_baseboard":
                    list.Add(Item("Name", "Base Board", "Manufacturer", Dmi("board_vendor"), "Product", Dmi("board_name"),
                        "SerialNumber", Dmi("board_serial"), "Version", Dmi("board_version")));
                    break;
                case "win32_bios":
                    list.Add(Item("Name", Dmi("bios_version"), "SMBIOSBIOSVersion", Dmi("bios_version"), "Manufacturer", Dmi("bios_vendor"),
                        "SerialNumber", Dmi("product_serial")));
                    break;
                case "win32_diskdrive":
                    foreach (string disk in Disks())
                    {
                        string model = Read(disk + "/device/model");
                        // DeviceID is a /dev path here, where WMI gives the form
                        // \\.\PHYSICALDRIVE0.
                        list.Add(Item("DeviceID", "/dev/" + Path.GetFileName(disk), "Caption", model, "Model", model, "Manufacturer", Read(disk + "/device/vendor"),
                            "SerialNumber", DiskSerial(disk), "Size", long.TryParse(Read(disk + "/size"), out long sectors) ? (object)(ulong)(sectors * 512) : null));
                    }
                    break;
                case "win32_physicalmedia":
                    foreach (string disk in Disks())
                    {
                        list.Add(Item("Tag", "/dev/" + Path.GetFileName(disk), "SerialNumber", DiskSerial(disk)));
                    }
                    break;
                case "win32_printer":
                    foreach (string printer in PrinterSettings.InstalledPrinters)
                    {
                        // Only Name is set; WMI's Win32_Printer also gives Default, DeviceID and
                        // other properties, which read null here.
                        list.Add(Item("Name", printer));
                    }
                    break;
            }
            return list;
        }

        private static ManagementObject Item(params object[] namesAndValues)
        {
            var item = new ManagementObject();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                item.Properties[(string)namesAndValues[i]] = namesAndValues[i + 1];
            }
            return item;
        }

        private static string Read(string path)
        {
            try
            {
                string text = File.ReadAllText(path).Trim();
                return text == "" ? null : text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Dmi(string name) => Read("/sys/class/dmi/id/" + name);

        private static string MachineUuid()
        {
            string id = Read("/etc/machine-id");
            return id == null || id.Length != 32 ? id : new Guid(id).ToString().ToUpperInvariant();
        }

        // Block devices backed by hardware (not loop, ram or zram devices).
        private static IEnumerable<string> Disks()
        {
            return Directory.Exists("/sys/block")
                ? Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(d + "/device")).OrderBy(d => d, StringComparer.Ordinal)
                : Enumerable.Empty<string>();
        }

        private static string DiskSerial(string disk) => Read(disk + "/device/serial") ?? Read(disk + "/serial");

        // Windows' ProcessorId: CPUID(1) EDX then EAX as hex (x86); on ARM the MIDR register, which /proc/cpuinfo spells out.
        private static string ProcessorId()
        {
            string block = (Read("/proc/cpuinfo") ?? "").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
            var cpu = block.Split('\n').Select(line => line.Split(new[] { ':' }, 2)).Where(pair => pair.Length == 2)
                .GroupBy(pair => pair[0].Trim()).ToDictionary(group => group.Key, group => group.First()[1].Trim());
            if (cpu.ContainsKey("flags") && cpu.ContainsKey("cpu family"))
            {
                string[] flags = cpu["flags"].Split(' ');
                uint edx = 0;
                for (int bit = 0; bit < 32; bit++)
                {
                    if (EdxFlags[bit] != "" && flags.Contains(EdxFlags[bit]))
                    {
                        edx |= 1u << bit;
                    }
                }
                uint family = uint.Parse(cpu["cpu family"]), model = uint.Parse(cpu["model"]), stepping = uint.Parse(cpu["stepping"]);
                uint eax = stepping | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4) << 16 | (family > 15 ? family - 15 : 0) << 20;
                return edx.ToString("X8") + eax.ToString("X8");
            }
            if (cpu.ContainsKey("CPU implementer"))
            {
                uint midr = Hex(cpu["CPU implementer"]) << 24 | Hex(cpu["CPU variant"]) << 20 | 0xFu << 16 | Hex(cpu["CPU part"]) << 4 | uint.Parse(cpu["CPU revision"]);
                return midr.ToString("X16");
            }
            return null;
        }

        private static uint Hex(string text) => Convert.ToUInt32(text, 16);
    }
}
